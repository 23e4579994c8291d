// Stand-in for Boo's runtime library (Boo.Lang), which NuGet does not serve: only the one method
// that src/ calls, setting a property by name through reflection.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static void SetProperty(object target, string name, object value)
        {
            target.GetType().GetProperty(name).SetValue(target, value);
        }
    }
}
