/// <summary>
/// Replaces the camera's near clip plane with an oblique plane through the plane transform's
/// position, recomputing the projection before every cull. Boundary holds a min and max corner
/// pair, both zero by default.
/// </summary>
[System.Serializable]
public class Boundary {
    public UnityEngine.Vector2 min = UnityEngine.Vector2.zero;
    public UnityEngine.Vector2 max = UnityEngine.Vector2.zero;
	
	public Boundary() {
	}
}
[System.Serializable]
public class ObliqueNear : UnityEngine.MonoBehaviour {
	public UnityEngine.Transform plane;
	
	public ObliqueNear() {
	}
    /// <summary>
    /// Rewrites the third row so the near plane becomes clipPlane, given in camera space.
    /// Matrix4x4's single index is column-major, so indices 2, 6, 10 and 14 are row 2 and indices
    /// 3, 7, 11 and 15 are row 3.
    /// </summary>
    public virtual UnityEngine.Matrix4x4 CalculateObliqueMatrix(UnityEngine.Matrix4x4 projection, UnityEngine.Vector4 clipPlane) {
        // q is the clip-space corner (sign x, sign y, 1, 1) taken back into camera space; the far
        // plane is tilted to pass near it, which keeps depth precision.
        UnityEngine.Vector4 q = projection.inverse * new UnityEngine.Vector4(
            UnityEngine.Mathf.Sign(clipPlane.x),
            UnityEngine.Mathf.Sign(clipPlane.y),
            1.0f,
            1.0f
        );
        // Scales the plane so its dot product with q is 2; for example, a dot of 0.5 gives a
        // factor of 4.
        UnityEngine.Vector4 c = clipPlane * (2.0f / (UnityEngine.Vector4.Dot(clipPlane, q)));
        // third row = clip plane - fourth row
        projection[2] = c.x - projection[3];
        projection[6] = c.y - projection[7];
        projection[10] = c.z - projection[11];
        projection[14] = c.w - projection[15];
        return projection;
    }
    /// <summary>
    /// Runs before this camera culls, so the new projection is used for this frame's render.
    /// </summary>
    public virtual void OnPreCull() {
        UnityEngine.Matrix4x4 projection = this.camera.projectionMatrix;
        UnityEngine.Matrix4x4 viewMatrix = this.camera.worldToCameraMatrix;
        UnityEngine.Vector3 cpos = viewMatrix.MultiplyPoint(this.plane.position);
        // The world down direction serves as the plane normal, taken into camera space.
        UnityEngine.Vector3 cnormal = viewMatrix.MultiplyVector(-UnityEngine.Vector3.up);
        cnormal.Normalize();
        UnityEngine.Vector4 cplane = cnormal;
        // With w = -n·p the plane passes through p; normal (0,1,0) and point (0,3,0) give w = -3.
        cplane.w = -UnityEngine.Vector3.Dot(cnormal, cpos);
        this.camera.projectionMatrix = this.CalculateObliqueMatrix(projection, cplane);
    }
    public virtual void Main() {

    }
}
