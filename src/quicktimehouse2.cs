/// <summary>
/// Counts Fire1 presses made while the player is inside the trigger; each press spawns blood here.
/// From the second press on, each press toggles five objects, and the third press restores normal
/// time, removes this object and spawns dead in its place. Enter, stay and exit share the frame
/// guard, so at most one of them acts per frame.
/// </summary>
[System.Serializable]
public class quicktimehouse2 : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject blade;
    public UnityEngine.GameObject hand;
    public UnityEngine.Transform dead;
    /// <summary>
    /// A public field, so a value set in the inspector shifts how many presses are needed.
    /// </summary>
    public int damage;
    public UnityEngine.Transform blood;
    public UnityEngine.Transform splat;
    public UnityEngine.Transform splatt;
    public UnityEngine.Transform splattt;
    // The frame of the last call, so that the several physics steps of a frame, or its enter and
    // stay, count a press only once.
    private int frame = -1;
    public quicktimehouse2() {
    }
    public virtual void OnTriggerEnter(UnityEngine.Collider hit) {
        if (hit.tag == "Player" && this.frame != UnityEngine.Time.frameCount) {
            this.frame = UnityEngine.Time.frameCount;
            if (UnityEngine.Input.GetButtonDown("Fire1")) {
                UnityEngine.Object.Instantiate(this.blood, this.transform.position, this.transform.rotation);
                // Increment happens before the check below, so the second press already toggles:
                // damage 1, then 2 with a toggle, then 3 with a toggle back.
                this.damage++;
            }
            // From two hits on, each press inverts these five active flags.
            if (this.damage >= 2 && UnityEngine.Input.GetButtonDown("Fire1")) {
                this.blade.active = !this.blade.active;
                this.hand.active = !this.hand.active;
                this.splat.active = !this.splat.active;
                this.splatt.active = !this.splatt.active;
                this.splattt.active = !this.splattt.active;
            }
            // Equality, so the count must land exactly on 3.
            if (this.damage == 3) {
                UnityEngine.Time.timeScale = 1;
                // Destroy is deferred to frame end, so the next line still reads this transform's
                // pose.
                UnityEngine.Object.Destroy(this.gameObject);
                UnityEngine.Object.Instantiate(this.dead, this.transform.position, this.transform.rotation);
            }
        }
    }
    /// <summary>
    /// Same steps as OnTriggerEnter, repeated once a frame while the player stays inside.
    /// </summary>
    public virtual void OnTriggerStay(UnityEngine.Collider hit) {
        if (hit.tag == "Player" && this.frame != UnityEngine.Time.frameCount) {
            this.frame = UnityEngine.Time.frameCount;
            if (UnityEngine.Input.GetButtonDown("Fire1")) {
                UnityEngine.Object.Instantiate(this.blood, this.transform.position, this.transform.rotation);
                this.damage++;
            }
            if (this.damage >= 2 && UnityEngine.Input.GetButtonDown("Fire1")) {
                this.blade.active = !this.blade.active;
                this.hand.active = !this.hand.active;
                this.splat.active = !this.splat.active;
                this.splatt.active = !this.splatt.active;
                this.splattt.active = !this.splattt.active;
            }
            if (this.damage == 3) {
                UnityEngine.Time.timeScale = 1;
                UnityEngine.Object.Destroy(this.gameObject);
                UnityEngine.Object.Instantiate(this.dead, this.transform.position, this.transform.rotation);
            }
        }
    }
    /// <summary>
    /// Also counts a press in the frame the player leaves, unless enter or stay already acted that
    /// frame.
    /// </summary>
    public virtual void OnTriggerExit(UnityEngine.Collider hit) {
        if (hit.tag == "Player" && this.frame != UnityEngine.Time.frameCount) {
            this.frame = UnityEngine.Time.frameCount;
            if (UnityEngine.Input.GetButtonDown("Fire1")) {
                UnityEngine.Object.Instantiate(this.blood, this.transform.position, this.transform.rotation);
                this.damage++;
            }
            if (this.damage >= 2 && UnityEngine.Input.GetButtonDown("Fire1")) {
                this.blade.active = !this.blade.active;
                this.hand.active = !this.hand.active;
                this.splat.active = !this.splat.active;
                this.splatt.active = !this.splatt.active;
                this.splattt.active = !this.splattt.active;
            }
            if (this.damage == 3) {
                UnityEngine.Time.timeScale = 1;
                UnityEngine.Object.Destroy(this.gameObject);
                UnityEngine.Object.Instantiate(this.dead, this.transform.position, this.transform.rotation);
            }
        }
    }
    public virtual void Main() {

    }
}
