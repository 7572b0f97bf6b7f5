/*
 * Drives one wandering idol figure in the office view. On Start it reads the idol's slot from the
 * GameObject name, loads that idol's hair and clothing IDs from PlayerPrefs, and starts a loop
 * that picks a new random heading every three seconds. FixedUpdate moves the object along the
 * chosen heading. Once per new heading it swaps the Animator controller and calls one of the four
 * SetIdolHair_* methods, which pick direction-specific sprites for hair, clothing and the two
 * special layers. Those methods read the ID fields that CheckHairCloID fills, so Start calls
 * CheckHairCloID before anything that draws.
 */
using UnityEngine;
using UnityEngine.UI;

public class Me_Idol_controll : MonoBehaviour
{

    private Idol_D _Idol_D;
    /// <summary>
    /// Holds the last roll of RandomDirection: 1 to 4 pick a heading and 5 means stop. Stop also
    /// forces it to 5.
    /// </summary>
    private int Idol_D_N;

    private char sp = '/';
    private string Sex;
    private string Idol_Numbers;
    /// <summary>
    /// These statics are shared by every instance, so each instance's Start overwrites them with
    /// its own name parts. CheckHairCloID reads NameSplit, so it sees whichever name was split
    /// last.
    /// </summary>
    public static string Me_Idol_Name_N;
    public static string Me_Idol_Numbers;
    public static string[] NameSplit;
    public static int Me_Idol_Name_N_i;
    private setIdolsinOffice _setIdolsinOffice;

    private string HairID;
    private string CloID;
    private string SpHairID;
    private string SpCloID;
    private int NumofIdols;

    private Vector3 moveDir = Vector3.zero;

    private bool Stop_b;
    private bool NowOnCollision;
    private bool CollisionInvoke_b;
    public Image Me_hair, Me_clo, Me_leg1, Me_leg2, SpHair, SpClo;
    
    // Start is called before the first frame update
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 when the key is missing, so with no stored count only a
        // name index of 0 reaches the extra-idol branch of CheckHairCloID.
        NumofIdols = PlayerPrefs.GetInt("NumofIdols_" + IdolGroup.NowGroup_N);
        
        _setIdolsinOffice = Main_controll.OFFICE_OBj.GetComponent<setIdolsinOffice>();
        // The name is split on '/', e.g. "Idol/2/7" gives index "2" and idol number "7". A
        // non-numeric index makes int.Parse throw here.
        NameSplit = this.gameObject.name.Split(sp);
        Me_Idol_Name_N = NameSplit[1];
        Me_Idol_Name_N_i = int.Parse(Me_Idol_Name_N);

        // With NumofIdols 5, indices 0 to 4 are regular idols whose number comes from the name.
        // Index 5 is the extra idol, whose number comes from setIdolsinOffice instead.
        if (int.Parse(NameSplit[1]) < NumofIdols) {
            Idol_Numbers = NameSplit[2];
        }
        
        // Order matters here: SetLegImage and the sprite calls made through CollisionInvoke read
        // the IDs that CheckHairCloID loads.
        CheckHairCloID();
        SetLegImage();
        CollisionInvoke();

    }

    /// <summary>
    /// Sets the downward heading without touching changeD, so the sprites only switch if a new
    /// heading was rolled since the last swap.
    /// </summary>
    public void Set_D() {
        _Idol_D = Idol_D.D;
    }
    /// <summary>
    /// False after each new heading. The first FixedUpdate that sees it false swaps the controller
    /// and sprites once and then sets it, so the Resources loads are not repeated every physics
    /// step.
    /// </summary>
    private bool changeD;

    private string BasicHairID, BasicCloID, NewHairID, NewCloID;

    /// <summary>
    /// Unlike Set_D, this applies the down-facing sprites and controller at once if they have not
    /// yet been applied for the current heading. The vector added to moveDir is reset at the start
    /// of the next FixedUpdate, so the actual motion comes from the stored heading.
    /// </summary>
    public void SetDownAnim() {
        _Idol_D = Idol_D.D;
        moveDir += Vector3.down;

        if (!changeD) {
            SetIdolHair_D();
            GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Idol_walk_U");
            changeD = true;
        }
        
    }
    /// <summary>
    /// Rebuilds moveDir from _Idol_D on every physics step, so only the stored heading decides the
    /// motion, not earlier additions.
    /// </summary>
    void FixedUpdate() {

        //_->Direction
        moveDir = Vector3.zero;
        // In the stopped state nothing moves or swaps. Otherwise each step moves moveDir × 0.4 ×
        // the physics step, which is 0.4 units per second; with a 0.02 s step that is 0.008 units
        // per call. The down heading loads the same walk_U controller as up and gets its own look
        // from SetIdolHair_D.
        if (_Idol_D != Idol_D.S) {
            if (_Idol_D == Idol_D.U) {
                moveDir += Vector3.up;
                if (!changeD) {
                    SetIdolHair_U();
                    GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Idol_walk_U");
                    changeD = true;
                }
            }
            if (_Idol_D == Idol_D.D) {
                moveDir += Vector3.down;
                if (!changeD) {
                    SetIdolHair_D();
                    GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Idol_walk_U");
                    changeD = true;
                }
            }
            if (_Idol_D == Idol_D.L) {
                moveDir += Vector3.left;
                if (!changeD) {
                    SetIdolHair_L();
                    GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Idol_walk_L");
                    changeD = true;
                }
            }
            if (_Idol_D == Idol_D.R) {
                moveDir += Vector3.right;
                if (!changeD) {
                    SetIdolHair_R();
                    GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Idol_walk_R");
                    changeD = true;
                }
            }

            //_->Move
            transform.position += moveDir * Time.deltaTime * 0.4f;
        }
    }

    public void RandomDirection() {
        // The integer overload of Random.Range excludes the upper bound, so the roll runs from 1
        // to 5 with one chance in five each. A roll of 5 stops the idol instead of moving it.
        Idol_D_N = Random.Range(1,6);

        if ( Idol_D_N == 1) {
            _Idol_D = Idol_D.U;
        }if ( Idol_D_N == 2) {
            _Idol_D = Idol_D.D;
        }if ( Idol_D_N == 3) {
            _Idol_D = Idol_D.L;
        }if ( Idol_D_N == 4) {
            _Idol_D = Idol_D.R;
        }if ( Idol_D_N == 5) {       
            
            Stop();
        }

        // Clearing the flag lets the next FixedUpdate apply the look of the new heading, even when
        // it equals the old one.
        changeD = false;

        if (NowOnCollision) {
            NowOnCollision = false;
        }
    }

    /// <summary>
    /// Stopping shows the down-facing sprites with the walk_U controller, the same look as the down
    /// heading. FixedUpdate then skips all movement while _Idol_D is S.
    /// </summary>
    public void Stop() {
        Idol_D_N = 5;
        _Idol_D = Idol_D.S;
        GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Char_Animation/Me_Idol_walk_U");
        SetIdolHair_D();
        if (!Stop_b) {
            Stop_b = true;
        }
    }

    /// <summary>
    /// Called once from Start and then every 3 seconds by itself through CollisionInvoke_2, so each
    /// idol keeps re-rolling its heading. Nothing cancels the pending Invoke, so each extra call
    /// from outside starts one more repeating chain.
    /// </summary>
    public void CollisionInvoke() {
        // Disabling and then re-enabling the collider makes the physics engine treat any current
        // overlap as a new contact.
        GetComponent<BoxCollider>().enabled = false;
        GetComponent<BoxCollider>().enabled = true;
        
        RandomDirection();
        Stop_b = false;
        Invoke("CollisionInvoke_2",3f);
    }

    public void CollisionInvoke_2() {
        CollisionInvoke();
        
    }

    /// <summary>
    /// Chooses where the idol number comes from: the name when the index is below NumofIdols, and
    /// setIdolsinOffice.SpecialIdol_Numbers when it equals NumofIdols. Missing special-layer keys
    /// read as empty strings, which the sprite methods turn into a transparent image.
    /// </summary>
    public void CheckHairCloID() {
        if (int.Parse(NameSplit[1]) < NumofIdols) {
            HairID = PlayerPrefs.GetString("IdolHair" + Idol_Numbers);
            CloID = PlayerPrefs.GetString("IdolClo" + Idol_Numbers);
            SpHairID = PlayerPrefs.GetString("IdolSpHair" + Idol_Numbers, "");
            SpCloID = PlayerPrefs.GetString("IdolSpClo" + Idol_Numbers, "");

            //_-Special
            if (SpCloID == "Sc_co_0") {
                // These two special IDs are animated. Their Animator gets a controller here, and
                // the SetIdolHair_* methods skip them so the animation keeps running instead of
                // being replaced by a still sprite.
                SpClo.GetComponent<Animator>().enabled = true;
                SpClo.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Clo/Anim/" + SpCloID);
            }
            if (SpHairID == "Sh_co_3") {
                SpHair.GetComponent<Animator>().enabled = true;
                SpHair.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Character/Idols/Sp_Hair/Anim/" + SpHairID);
            }

            // The basic IDs let the sprite methods tell an unchanged outfit from a changed one.
            // When HairID or CloID equals the basic ID, the sprite comes from the Train_* folders.
            // Otherwise it is drawn using NewHairID or NewCloID rather than HairID or CloID.
            BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(Idol_Numbers)];
            BasicCloID =MainPlayerprefs.BCD_Basic_Clo[int.Parse(Idol_Numbers)];
                NewHairID = PlayerPrefs.GetString("NewHair" + Idol_Numbers);
                NewCloID = PlayerPrefs.GetString("NewClo" + Idol_Numbers);
        }

        // Same lookups as above, keyed by the number that setIdolsinOffice holds for the extra
        // idol.
        if (int.Parse(NameSplit[1]) == NumofIdols) {
            HairID = PlayerPrefs.GetString("IdolHair" + _setIdolsinOffice.SpecialIdol_Numbers);
            CloID = PlayerPrefs.GetString("IdolClo" + _setIdolsinOffice.SpecialIdol_Numbers);
            SpHairID = PlayerPrefs.GetString("IdolSpHair" + _setIdolsinOffice.SpecialIdol_Numbers, "");
            SpCloID = PlayerPrefs.GetString("IdolSpClo" + _setIdolsinOffice.SpecialIdol_Numbers, "");

            BasicHairID = MainPlayerprefs.BCD_Basic_Hair[int.Parse(_setIdolsinOffice.SpecialIdol_Numbers)];
            BasicCloID = MainPlayerprefs.BCD_Basic_Clo[int.Parse(_setIdolsinOffice.SpecialIdol_Numbers)];
            NewHairID = PlayerPrefs.GetString("NewHair" + _setIdolsinOffice.SpecialIdol_Numbers);
                NewCloID = PlayerPrefs.GetString("NewClo" + _setIdolsinOffice.SpecialIdol_Numbers);
        }
    }


    /// <summary>
    /// Each SetIdolHair_* method follows the same pattern and differs only in the sprite suffixes
    /// and the layer order. Here hair uses "_c", clothing uses "_b", and the special clothing goes
    /// behind the other layers.
    /// </summary>
    public void SetIdolHair_L() {

        // If BasicHairID equals HairID, the sprite is Train_hair/<BasicHairID>_c. Otherwise it is
        // the NewHairID sprite from Idol_Hair with the same suffix.
        if (BasicHairID ==  HairID) {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_c");
        }else {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_c");
        }

        //_-SpecialHair
        if (SpHairID.Length > 0) {
            // For non-animated special hair the Animator is turned off so it does not overwrite
            // the still sprite. The rotation is reset to identity because SetIdolHair_R changes
            // it.
            if (SpHairID != "Sh_co_3") {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.transform.localRotation = Quaternion.identity;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_c");
            }
        }else {
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }


        if (BasicCloID == CloID) {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_b");
        }else {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_b");
        }

        //_-SpecialClo
        if (SpCloID.Length > 0) {
            if (SpCloID != "Sc_co_0") {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_b");
            }
        }else {
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        // Keeping z at 0 and making the special clothing the first sibling makes UI draw it before
        // its siblings, which places it behind them.
        SpClo.transform.localPosition = new Vector3(SpClo.transform.localPosition.x, SpClo.transform.localPosition.y, 0);
        SpClo.transform.SetAsFirstSibling();
    }
    /// <summary>
    /// Hair uses "_a", clothing uses "_b", and the special clothing goes behind the other layers.
    /// </summary>
    public void SetIdolHair_R() {

        if (BasicHairID == HairID) {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_a");
        }else {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_a");
        }

        //_-SpecialHair
        if (SpHairID.Length > 0) {
            if (SpHairID != "Sh_co_3") {
                SpHair.GetComponent<Animator>().enabled = false;
                // This view does not use its own special-hair sprite. It reuses the "_c" sprite of
                // SetIdolHair_L and sets a rotation about the y axis instead of the identity the
                // other views set.
                SpHair.transform.localRotation = new Quaternion(0,180f,0f, 0);
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_c");
            }
        }else {
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        
        if (BasicCloID == CloID) {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_b");
        }else {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_b");
        }

        //_-SpecialClo
        if (SpCloID.Length > 0) {
            if (SpCloID != "Sc_co_0") {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_b");
            }
        }else {
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        SpClo.transform.localPosition = new Vector3(SpClo.transform.localPosition.x, SpClo.transform.localPosition.y, 0);
        SpClo.transform.SetAsFirstSibling();
    }

    /// <summary>
    /// Hair uses "_d" and clothing uses "_c".
    /// </summary>
    public void SetIdolHair_U() {

        if (BasicHairID == HairID) {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_d");
        }else {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_d");
        }

        //_-SpecialHair
        if (SpHairID.Length > 0) {
            if (SpHairID != "Sh_co_3") {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.transform.localRotation = Quaternion.identity;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_d");
            }
        }else {
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        if (BasicCloID == CloID) {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_c");
        }else {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_c");
        }

        //_-SpecialClo
        if (SpCloID.Length > 0) {
            if (SpCloID != "Sc_co_0") {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_c");
            }

        }else {
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        SpClo.transform.localPosition = new Vector3(SpClo.transform.localPosition.x, SpClo.transform.localPosition.y, 0);
        // Only this view makes the special clothing the last sibling, so UI draws it on top of the
        // other layers.
        SpClo.transform.SetAsLastSibling();

    }

    /// <summary>
    /// Used for the down heading and by Stop. Hair uses "_b", clothing uses "_a", and the special
    /// clothing goes behind the other layers.
    /// </summary>
    public void SetIdolHair_D() {

        if (BasicHairID == HairID) {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Trains/Train_hair/" + BasicHairID + "_b");
        }else {
            Me_hair.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Hair/" + NewHairID + "_b");
        }

        //_-SpecialHair
        if (SpHairID.Length > 0) {
            if (SpHairID != "Sh_co_3") {
                SpHair.GetComponent<Animator>().enabled = false;
                SpHair.transform.localRotation = Quaternion.identity;
                SpHair.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Hair/" + SpHairID + "_b");
            }
        }else {
            SpHair.sprite = Resources.Load<Sprite>("Character/Transperant");
        }

        if (BasicCloID == CloID) {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_a");
        }else {
            Me_clo.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_a");
        }

        //_-SpecialClo
        if (SpCloID.Length > 0) {
            if (SpCloID != "Sc_co_0") {
                SpClo.GetComponent<Animator>().enabled = false;
                SpClo.sprite = Resources.Load<Sprite>("Character/Idols/Sp_Clo/" + SpCloID + "_a");
            }

        }else {
            SpClo.sprite = Resources.Load<Sprite>("Character/Transperant");
        }
        SpClo.transform.localPosition = new Vector3(SpClo.transform.localPosition.x, SpClo.transform.localPosition.y, 0);
        SpClo.transform.SetAsFirstSibling();
    }

    /// <summary>
    /// Both legs get the same "_d" clothing sprite, chosen by the same basic-versus-new rule. This
    /// runs once from Start, and heading swaps do not change it.
    /// </summary>
    public void SetLegImage () {

        if (BasicCloID == CloID) {
            Me_leg1.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
            Me_leg2.sprite = Resources.Load<Sprite>("Character/Trains/Train_clo/" + BasicCloID + "_d");
        }else {
            Me_leg1.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
            Me_leg2.sprite = Resources.Load<Sprite>("Character/Idols/Idol_Clo/" + NewCloID + "_d");
        }
    }
}
