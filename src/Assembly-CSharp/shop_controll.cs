/*
 * Rebuilds the office scene after an upgrade and writes formatted prices into shop labels.
 * HouseUpgade goes through the background sections in a fixed order: Off, Prac and Reco always,
 * then Vera, act, write and comp once office_controll.Office_N reaches 1, 2, 3 and 4. For each
 * section, _office_controll places it, any idol in training is moved onto it, stale clones under
 * backgroundImg are destroyed, and _set_teacher adds its teacher; LvUpNotification then shows a
 * notification. The three money_text methods use one scheme: each price is split into large digit
 * groups whose size depends on setting_controll.lang_int, each group is printed with a suffix from
 * Money_controll, and the text goes to the label at the same index. The level fields are static
 * and shared by every instance, and money_text reads them after formatting to replace capped
 * entries with MAX.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;

public partial class shop_controll : MonoBehaviour {

    /// <summary>
    /// Static levels shared by every shop_controll instance and read by money_text. A value of 101
    /// or more replaces labels 0 to 5 (vocalT_lv through comT_lv, in declaration order) and label 6
    /// (venT_lv) with MAX.
    /// </summary>
    public static int vocalT_lv;
    public static int danceT_lv;
    public static int enterT_lv;
    public static int actingT_lv;
    public static int lyrT_lv;
    public static int comT_lv;
    public static int venT_lv;

    /// <summary>
    /// Prices formatted by money_text. Entry i is written to job_offer_text_label[i], so the label
    /// array needs at least as many entries as this one. The MAX overrides also index up to 13, so
    /// it needs at least 14 labels.
    /// </summary>
    public long[] job_offer_money;
    public Text[] job_offer_text_label;
    /// <summary>
    /// Static levels for label slots 7 to 13. In money_text each has its own cap, taken in
    /// declaration order from officeS_lv to comS_lv: 50, 50, 50, 40, 30, 20 and 10.
    /// </summary>
    public static int officeS_lv;
    public static int vocalS_lv;
    public static int danceS_lv;
    public static int enterS_lv;
    public static int actingS_lv;
    public static int lyrS_lv;
    public static int comS_lv;
    /// <summary>
    /// HouseUpgade dereferences this, and the _set_teacher field below, directly, so both must be
    /// set before HouseUpgade runs or it throws NullReferenceException.
    /// </summary>
    private office_controll _office_controll;
    private set_teacher _set_teacher;



    /// <summary>
    /// Concept prices formatted by money_text_2. Entry i is written to concept_price_T[i], so that
    /// array needs at least as many entries as this one.
    /// </summary>
    public long[] concept_price;
    public Text[] concept_price_T;

    //이 아래는 가구 가격 저장.
    public static long[] furni_price = new long[9];
    public Text[] furni_price_Text;

    public GameObject _child;
    public GameObject _child2;
    /// <summary>
    /// Replaces every background section with the one matching the current office_controll indices,
    /// keeping idols that are in training attached. Each section follows the same order: Set call,
    /// idol move, removal of old clones, teacher creation. The idol move must come after the Set
    /// call, because it finds its new parent by the name of the current clone.
    /// </summary>
    public void HouseUpgade()
    {
        _office_controll.DestoryTrophyBtn();

        // SetOffice runs before the loop below, because the loop keeps only the clone whose name
        // matches the current Office_N and Off_N values.
        _office_controll.SetOffice();

        // Destroys every Off clone except the current one. For example, with Office_N 2 and Off_N
        // 1 only "Off_2_1(Clone)" survives. Unity defers Destroy to the end of the frame, so
        // removing children while iterating this transform does not break the loop.
        foreach (Transform child in GameObject.Find("backgroundImg").transform)
        {
       


            {
                // Only the text before the first underscore is compared. For example,
                // "Off_3_0(Clone)" gives "Off", and a name without an underscore gives the whole
                // name. The comparison is case sensitive.
                string[] arr = child.name.Split('_');
                if(arr[0] == "Off")
                {
                    if(child.name != "Off_" + office_controll.Office_N + "_" + office_controll.Off_N + "(Clone)")
                    {
                        GameObject.Destroy(child.gameObject);
                    }
                }
       
            }
      
            

        }

        // SetPrac must precede the Find below, which looks for the current Prac clone by its full
        // name.
        _office_controll.SetPrac();
        // Both Find calls return null if their path is missing, and the next lines would then
        // throw. So Prac_Btn_b should only be true while the idol exists under Me_Class_AI_Prac
        // and the current Prac clone has a me_prac_parent child. The move happens before the old
        // Prac clones are destroyed.
        if (Train_Btn.Prac_Btn_b == true)
        {
            training_controll.Prac_Idol = GameObject.Find("Me_Class_AI_Prac/" + training_controll.prac_Idol_N);

            training_controll.Prac_Idol.transform.SetParent(GameObject.Find("Prac_" + office_controll.Office_N +
                "_" + office_controll.Prac_N + "(Clone)/me_prac_parent").transform);
            training_controll.Prac_Idol.GetComponent<TrainMeImage>().SetParent();
        }


        // Same cleanup as for Off, keyed by Office_N and Prac_N. Only children whose first name
        // segment is exactly "Prac" and whose name differs from the current clone's are destroyed.
        foreach (Transform child in GameObject.Find("backgroundImg").transform)
        {
            {

                string[] arr = child.name.Split('_');
                if(arr[0] == "Prac")
                {
                    if (child.name != "Prac_" + office_controll.Office_N + "_" +
         office_controll.Prac_N + "(Clone)")
                    {
                        GameObject.Destroy(child.gameObject);
                    }
                }
            

            }
           
            



        }
        // The teacher is added after the cleanup. Clones queued by Destroy still exist until the
        // end of the frame.
        _set_teacher.Instan_Prac_teacher();

        // Reco repeats the Prac sequence, using Reco_N, Reco_Btn_b, reco_Idol_N and the
        // me_reco_parent child.
        _office_controll.SetReco();
        if (Train_Btn.Reco_Btn_b == true)
        {
            training_controll.Reco_Idol = GameObject.Find("Me_Class_AI_Reco/" + training_controll.reco_Idol_N);

            training_controll.Reco_Idol.transform.SetParent(GameObject.Find("Reco_" + office_controll.Office_N +
                "_" + office_controll.Reco_N + "(Clone)/me_reco_parent").transform);
            training_controll.Reco_Idol.GetComponent<TrainMeImage>().SetParent();
        }
        foreach (Transform child in GameObject.Find("backgroundImg").transform)
        {
         
            {
                string[] arr = child.name.Split('_');
                if(arr[0] == "Reco")
                {
                    if (child.name != "Reco_" + office_controll.Office_N + "_" +
               office_controll.Reco_N + "(Clone)")
                    {
                        GameObject.Destroy(child.gameObject);
                    }
                }
                      
            }
           
           
        }

        _set_teacher.Instan_Reco_teacher();

        // Vera sections appear only from Office_N 1. With Office_N 0, only Off, Prac and Reco are
        // rebuilt, and their cleanup loops still run.
        if (office_controll.Office_N >= 1)
        {
            _office_controll.SetVera();

            if (Train_Btn.Vera_Btn_b == true)
            {
                training_controll.Vera_Idol = GameObject.Find("Me_Class_AI_Vera/" + training_controll.vera_Idol_N);

                training_controll.Vera_Idol.transform.SetParent(GameObject.Find("Vera_" + office_controll.Office_N +
                    "_" + office_controll.Vera_N + "(Clone)/me_vera_parent").transform);
                training_controll.Vera_Idol.GetComponent<TrainMeImage>().SetParent();
            }

         
            foreach (Transform child in GameObject.Find("backgroundImg").transform)
            {
                {
                    string[] arr = child.name.Split('_');
                    if(arr[0] == "Vera")
                    {
                        if (child.name != "Vera_" + office_controll.Office_N +
                        "_" + office_controll.Vera_N + "(Clone)")
                        {
                            GameObject.Destroy(child.gameObject);
                        }
                    }
                         

                }
                       
                
               

            }
            _set_teacher.Instan_Vera_teacher();
        }

      

        // act sections appear from Office_N 2. The clone prefix is lowercase "act", and the match
        // is case sensitive, so this loop only removes names whose first segment is exactly "act".
        if (office_controll.Office_N >= 2)
        {

            _office_controll.SetAct();

            if (Train_Btn.Act_Btn_b == true)
            {
                training_controll.Act_Idol = GameObject.Find("Me_Class_AI_Act/" + training_controll.act_Idol_N);

                // The parent path uses the lowercase "act_" prefix, to match the clone names
                // checked in the loop below.
                training_controll.Act_Idol.transform.SetParent(GameObject.Find("act_" + office_controll.Office_N +
                    "_" + office_controll.Act_N + "(Clone)/me_act_parent").transform); ;
                training_controll.Act_Idol.GetComponent<TrainMeImage>().SetParent();
            }

            foreach (Transform child in GameObject.Find("backgroundImg").transform)
            {
                {
                    string[] arr = child.name.Split('_');
                    if(arr[0] == "act")
                    {
                        if (child.name != "act_" + office_controll.Office_N +
                      "_" + office_controll.Act_N + "(Clone)")
                        {
                            GameObject.Destroy(child.gameObject);
                        }
                    }
                       

                }
                      

            }

            _set_teacher.Instan_Act_teacher();
        }
        // write sections appear from Office_N 3. They use Write_N, Write_Btn_b and the
        // me_write_parent child, with the lowercase "write" prefix.
        if (office_controll.Office_N >= 3)
        {
            _office_controll.SetWrite();

            if (Train_Btn.Write_Btn_b == true)
            {
                training_controll.Write_Idol = GameObject.Find("Me_Class_AI_Write/" + training_controll.write_Idol_N);

                training_controll.Write_Idol.transform.SetParent(GameObject.Find("write_" + office_controll.Office_N +
                    "_" + office_controll.Write_N + "(Clone)/me_write_parent").transform);
                training_controll.Write_Idol.GetComponent<TrainMeImage>().SetParent();
            }

            foreach (Transform child in GameObject.Find("backgroundImg").transform)
            {
                {
                    string[] arr = child.name.Split('_');
                    if(arr[0] == "write")
                    {
                        if (child.name != "write_" + office_controll.Office_N +
                        "_" + office_controll.Write_N + "(Clone)")
                        {
                            GameObject.Destroy(child.gameObject);
                        }
                    }
                        
                }
                      


            }

            _set_teacher.Instan_Write_teacher();

        }
        // comp sections appear from Office_N 4. At that level or above, all seven sections are
        // rebuilt in one call.
        if (office_controll.Office_N >= 4)
        {
            _office_controll.SetComp();

            if (Train_Btn.Comp_Btn_b == true)
            {
                training_controll.Comp_Idol = GameObject.Find("Me_Class_AI_Comp/" + training_controll.comp_Idol_N);

                training_controll.Comp_Idol.transform.SetParent(GameObject.Find("comp_" + office_controll.Office_N +
                    "_" + office_controll.Comp_N + "(Clone)/me_comp_parent").transform);
                training_controll.Comp_Idol.GetComponent<TrainMeImage>().SetParent();
            }
            foreach (Transform child in GameObject.Find("backgroundImg").transform)
            {
                {
                    string[] arr = child.name.Split('_');
                    if(arr[0] == "comp")
                    {
                        if (child.name != "comp_" + office_controll.Office_N +
                       "_" + office_controll.Comp_N + "(Clone)")
                        {
                            GameObject.Destroy(child.gameObject);
                        }
                    }
                       

                }
                      

            }

            _set_teacher.Instan_Comp_teacher();

        }

        // The notification is raised only after every section for the current Office_N has been
        // rebuilt.
        LvUpNotification();
    }

    /// <summary>
    /// Static, so it can be called without a shop_controll instance. It writes 23 to
    /// notification_controll.notifi_N before instantiating the NOTIFICATION prefab under
    /// Main_panel. It stores both the asset and the instance in Main_controll's static fields,
    /// overwriting whatever they held.
    /// </summary>
    public static void LvUpNotification()
    {
        notification_controll.notifi_N = 23;
        // _child2 holds the loaded prefab asset itself, not an instance. It serves only as the
        // source of the prefab's authored local position and scale.
        Main_controll._child2 = (GameObject)Resources.Load("Prefab/NOTIFICATION");
        Main_controll._child = GameObject.Instantiate(Resources.Load("Prefab/NOTIFICATION")) as GameObject;
        // SetParent keeps the world position by default, which changes the local position and
        // scale. The next two lines copy the prefab's local values back, so the notification sits
        // where the prefab places it inside Main_panel.
        Main_controll._child.transform.SetParent(GameObject.Find("Main_panel").transform);
        Main_controll._child.transform.localPosition = Main_controll._child2.transform.localPosition;
        Main_controll._child.transform.localScale = Main_controll._child2.transform.localScale;
    }
    /// <summary>
    /// Formats each job_offer_money entry into the label at the same index, then overrides capped
    /// entries with MAX. Tiers are tested from largest to smallest, and within a tier later
    /// matching checks overwrite earlier ones. "{0:n0}" prints numbers with the current culture's
    /// group separators, so 2345 becomes "2,345" under an English culture.
    /// </summary>
    public void money_text()
    {

        for (int i = 0; i < job_offer_money.Length; i++)
        {
            for (int j = 0; j < job_offer_text_label.Length; j++)
            {
                // When lang_int is "1", "4", "5" or "6", digits are grouped in powers of ten
                // thousand: man_s marks 10^4, eok_s 10^8 and jo_s 10^12. Any other lang_int,
                // including null, takes the else branch, which uses powers of one thousand.
                if(setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
                {
                    // Each remainder is the part of the price below one unit: below_jo is below
                    // 10^12, below_eok below 10^8, below_man below 10^4. A middle group is a
                    // remainder divided by the next smaller unit. For example, 123,450,000 gives
                    // below_eok 23,450,000 and below_man 0.
                    long below_jo = job_offer_money[i] % 1000000000000;
                    long below_eok = job_offer_money[i] % 100000000;
                    long below_man = job_offer_money[i] % 10000;

                    // Trace for 1,200,000,000,000. below_jo is 200,000,000,000, and below_eok and
                    // below_man are 0. The below_man check writes "1 jo, 2,000 eok, 0 man". The
                    // below_eok check then overwrites it with "1 jo, 2,000 eok". below_jo is
                    // non-zero, so that text stays.
                    if (job_offer_money[i] >= 1000000000000)
                    {



                      

                        // These checks are not exclusive. They run in order, and a later match
                        // replaces the text, so a price that is a whole number of jo ends on the
                        // jo-only form.
                        if (below_man == 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}",
                                job_offer_money[i] / 1000000000000, Money_controll.jo_s,
                           below_jo / 100000000, Money_controll.eok_s,
                            below_eok / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (below_eok == 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                                job_offer_money[i] / 1000000000000, Money_controll.jo_s,
                             below_jo / 100000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (below_jo == 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1}{2}", job_offer_money[i] / 1000000000000, Money_controll.jo_s, text_controll.G_text);
                        }
                        // All four groups print only when every remainder is non-zero. For
                        // example, 1,000,200,030,004 gives 1 jo, 2 eok, 3 man and then 4, followed
                        // by G_text.
                        if (below_man != 0 && below_eok != 0 && below_jo != 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}",
                                job_offer_money[i] / 1000000000000, Money_controll.jo_s,
                                below_jo / 100000000, Money_controll.eok_s,
                                below_eok / 10000, Money_controll.man_s, below_man, text_controll.G_text);
                        }
                      

                    }


                      // Eok tier, from 10^8 up to just under 10^12. Trace for 123,450,000:
                      // below_man is 0, so the text is "1" eok_s " 2,345" man_s G_text. below_eok
                      // is non-zero, so nothing overwrites it.
                      if ((job_offer_money[i] < 1000000000000) & (job_offer_money[i] >= 100000000))
                    {
                        
                        if (below_man == 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                                job_offer_money[i] / 100000000, Money_controll.eok_s,
                            below_eok / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (below_eok == 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1}{2}", job_offer_money[i] / 100000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        // Both remainders non-zero. For example, 123,456,789 gives 1 eok, 2,345
                        // man and 6,789, then G_text.
                        if (below_man != 0 && below_eok != 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",
                                job_offer_money[i] / 100000000, Money_controll.eok_s,
                                below_eok / 10000, Money_controll.man_s, below_man, text_controll.G_text);
                        }
                       
                    }

                    // Man tier, from 10^4 up to just under 10^8. For example, 50,000 prints "5"
                    // man_s G_text. 12,345 takes the else branch, giving "1" man_s " 2,345".
                    if ((job_offer_money[i] < 100000000) & (job_offer_money[i] >= 10000))
                    {

                        if (below_man == 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1}{2}", job_offer_money[i] / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        else
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3}", job_offer_money[i] / 10000, Money_controll.man_s, below_man, text_controll.G_text);
                        }
                      
                    }

                    // Values from 0 to 9,999 print unsplit with G_text. A negative price matches
                    // no tier, so its label keeps whatever text it had before.
                    if (job_offer_money[i] >= 0 & (job_offer_money[i] < 10000))
                    {
                        job_offer_text_label[i].text = string.Format("{0:n0}{1}", job_offer_money[i], text_controll.G_text);
                    }
                }
                else
                {
                    // Thousand-based grouping reuses the same names with smaller units: man_s
                    // marks 10^3, eok_s 10^6 and jo_s 10^9. For example, 2,500,000 has below_eok
                    // 500,000 and below_man 0.
                    long below_jo = job_offer_money[i] % 1000000000;
                    long below_eok = job_offer_money[i] % 1000000;
                    long below_man = job_offer_money[i] % 1000;

                    // Trace for 3,000,000,000. All three remainders are 0, so each check matches
                    // in turn, and the below_jo check leaves "3" jo_s G_text as the final text.
                    if (job_offer_money[i] >= 1000000000)
                    {




                        if (below_man == 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}",
                                job_offer_money[i] / 1000000000, Money_controll.jo_s,
                           below_jo / 1000000, Money_controll.eok_s,
                            below_eok / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (below_eok == 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                                job_offer_money[i] / 1000000000, Money_controll.jo_s,
                           below_jo / 1000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (below_jo == 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1}{2}", job_offer_money[i] / 1000000000, Money_controll.jo_s, text_controll.G_text);
                        }
                        if (below_man != 0 && below_eok != 0 && below_jo != 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}",
                                job_offer_money[i] / 1000000000, Money_controll.jo_s,
                                below_jo / 1000000, Money_controll.eok_s,
                                below_eok / 1000, Money_controll.man_s, below_man, text_controll.G_text);
                        }


                    }


                    // Eok tier, from 10^6 up to just under 10^9. For example, 2,500,000 has
                    // below_man 0 and below_eok 500,000, giving "2" eok_s " 500" man_s G_text.
                    if ((job_offer_money[i] < 1000000000) & (job_offer_money[i] >= 1000000))
                    {

                        if (below_man == 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                                job_offer_money[i] / 1000000, Money_controll.eok_s,
                            below_eok / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (below_eok == 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1}{2}", job_offer_money[i] / 1000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        // For example, 1,234,567 gives 1 eok, 234 man and 567. below_eok is
                        // 234,567, which divided by 1,000 is 234, and below_man is 567.
                        if (below_man != 0 && below_eok != 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",
                                job_offer_money[i] / 1000000, Money_controll.eok_s,
                                below_eok / 1000, Money_controll.man_s, below_man, text_controll.G_text);
                        }

                    }

                    // Man tier, from 10^3 up to just under 10^6. For example, 12,000 prints "12"
                    // man_s G_text, while 12,345 takes the else branch with 12 and 345.
                    if ((job_offer_money[i] < 1000000) & (job_offer_money[i] >= 1000))
                    {

                        if (below_man == 0)
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1}{2}", job_offer_money[i] / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        else
                        {
                            job_offer_text_label[i].text = string.Format("{0:n0}{1} {2:n0}{3}", job_offer_money[i] / 1000, Money_controll.man_s, below_man, text_controll.G_text);
                        }

                    }

                    // Values from 0 to 999 print unsplit with G_text. Negative values again leave
                    // the label unchanged.
                    if (job_offer_money[i] >= 0 & (job_offer_money[i] < 1000))
                    {
                        job_offer_text_label[i].text = string.Format("{0:n0}{1}", job_offer_money[i], text_controll.G_text);
                    }
                }
            
         


            }

        }

        // These overrides run after the loop, so they replace any formatted price. Slots whose
        // level is below its cap keep the text from the loop.
        if (venT_lv >= 101)
        {
            job_offer_text_label[6].text = "MAX";
        }

       

        if (vocalT_lv >= 101)
        {
            job_offer_text_label[0].text = "MAX";
        }
        if (danceT_lv >= 101)
        {
            job_offer_text_label[1].text = "MAX";
        }
        if (enterT_lv >= 101)
        {
            job_offer_text_label[2].text = "MAX";
        }
        if (actingT_lv >= 101)
        {
            job_offer_text_label[3].text = "MAX";
        }
        if (lyrT_lv >= 101)
        {
            job_offer_text_label[4].text = "MAX";
        }
        if (comT_lv >= 101)
        {
            job_offer_text_label[5].text = "MAX";
        }

        // The S levels are checked with >= against their caps. For example, actingS_lv at 30 or
        // more shows MAX in slot 11, while 29 shows its price.
        if (officeS_lv >= 50)
        {
            job_offer_text_label[7].text = "MAX";
        }
        if (vocalS_lv >= 50)
        {
            job_offer_text_label[8].text = "MAX";
        }
        if (danceS_lv >= 50)
        {
            job_offer_text_label[9].text = "MAX";
        }
        if (enterS_lv >= 40)
        {
            job_offer_text_label[10].text = "MAX";
        }
        if (actingS_lv >= 30)
        {
            job_offer_text_label[11].text = "MAX";
        }
        if (lyrS_lv >= 20)
        {
            job_offer_text_label[12].text = "MAX";
        }
        if (comS_lv >= 10)
        {
            job_offer_text_label[13].text = "MAX";
        }
    

  

    }
    /// <summary>
    /// Applies money_text's formatting to concept_price and concept_price_T without any MAX
    /// overrides. Labels whose price is negative keep their previous text.
    /// </summary>
    public void money_text_2()
    {

        for (int i = 0; i < concept_price.Length; i++)
        {
            for (int j = 0; j < concept_price_T.Length; j++)
            {
                if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
                {
                    // Same units as money_text. For example, 45,000,000 falls in the man tier with
                    // below_man 0 and prints "4,500" man_s G_text.
                    long below_jo = concept_price[i] % 1000000000000;
                    long below_eok = concept_price[i] % 100000000;
                    long below_man = concept_price[i] % 10000;

                    if (concept_price[i] >= 1000000000000)
                    {




                        if (below_man == 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}",
                                concept_price[i] / 1000000000000, Money_controll.jo_s,
                           below_jo / 100000000, Money_controll.eok_s,
                            below_eok / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (below_eok == 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                                concept_price[i] / 1000000000000, Money_controll.jo_s,
                           below_jo / 100000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (below_jo == 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1}{2}", concept_price[i] / 1000000000000, Money_controll.jo_s, text_controll.G_text);
                        }
                        if (below_man != 0 && below_eok != 0 && below_jo != 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}",
                                concept_price[i] / 1000000000000, Money_controll.jo_s,
                                below_jo / 100000000, Money_controll.eok_s,
                                below_eok / 10000, Money_controll.man_s, below_man, text_controll.G_text);
                        }


                    }


                    // For example, 300,000,000 has both remainders 0. The below_man check writes
                    // "3 eok, 0 man", then the below_eok check overwrites it with "3" eok_s
                    // G_text.
                    if ((concept_price[i] < 1000000000000) & (concept_price[i] >= 100000000))
                    {

                        if (below_man == 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                                concept_price[i] / 100000000, Money_controll.eok_s,
                            below_eok / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (below_eok == 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1}{2}", concept_price[i] / 100000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (below_man != 0 && below_eok != 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",
                                concept_price[i] / 100000000, Money_controll.eok_s,
                                below_eok / 10000, Money_controll.man_s, below_man, text_controll.G_text);
                        }

                    }

                    if ((concept_price[i] < 100000000) & (concept_price[i] >= 10000))
                    {

                        if (below_man == 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1}{2}", concept_price[i] / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        else
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1} {2:n0}{3}", concept_price[i] / 10000, Money_controll.man_s, below_man, text_controll.G_text);
                        }

                    }

                    if (concept_price[i] >= 0 & (concept_price[i] < 10000))
                    {
                        concept_price_T[i].text = string.Format("{0:n0}{1}", concept_price[i], text_controll.G_text);
                    }
                }
                else
                {
                    // Thousand-based branch. For example, 1,250 lands in the man tier with
                    // below_man 250, printing 1 man and 250.
                    long below_jo = concept_price[i] % 1000000000;
                    long below_eok = concept_price[i] % 1000000;
                    long below_man = concept_price[i] % 1000;

                    if (concept_price[i] >= 1000000000)
                    {




                        if (below_man == 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}",
                                concept_price[i] / 1000000000, Money_controll.jo_s,
                           below_jo / 1000000, Money_controll.eok_s,
                            below_eok / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (below_eok == 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                                concept_price[i] / 1000000000, Money_controll.jo_s,
                           below_jo / 1000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (below_jo == 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1}{2}", concept_price[i] / 1000000000, Money_controll.jo_s, text_controll.G_text);
                        }
                        if (below_man != 0 && below_eok != 0 && below_jo != 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}",
                                concept_price[i] / 1000000000, Money_controll.jo_s,
                                below_jo / 1000000, Money_controll.eok_s,
                                below_eok / 1000, Money_controll.man_s, below_man, text_controll.G_text);
                        }


                    }


                    // For example, 7,000,000 ends as "7" eok_s G_text after the below_eok check
                    // overwrites the below_man text.
                    if ((concept_price[i] < 1000000000) & (concept_price[i] >= 1000000))
                    {

                        if (below_man == 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                                concept_price[i] / 1000000, Money_controll.eok_s,
                            below_eok / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (below_eok == 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1}{2}", concept_price[i] / 1000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (below_man != 0 && below_eok != 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",
                                concept_price[i] / 1000000, Money_controll.eok_s,
                                below_eok / 1000, Money_controll.man_s, below_man, text_controll.G_text);
                        }

                    }

                    if ((concept_price[i] < 1000000) & (concept_price[i] >= 1000))
                    {

                        if (below_man == 0)
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1}{2}", concept_price[i] / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        else
                        {
                            concept_price_T[i].text = string.Format("{0:n0}{1} {2:n0}{3}", concept_price[i] / 1000, Money_controll.man_s, below_man, text_controll.G_text);
                        }

                    }

                    if (concept_price[i] >= 0 & (concept_price[i] < 1000))
                    {
                        concept_price_T[i].text = string.Format("{0:n0}{1}", concept_price[i], text_controll.G_text);
                    }
                }





            }


        }
    }

    /// <summary>
    /// Formats the nine shared furni_price values into furni_price_Text with money_text's scheme
    /// and no MAX overrides. Because furni_price is static, a price changed through any instance
    /// shows up here.
    /// </summary>
    public void money_text_furni()
    {

        for (int i = 0; i < furni_price.Length; i++)
        {
            for (int j = 0; j < furni_price_Text.Length; j++)
            {
                if (setting_controll.lang_int == "1" | setting_controll.lang_int == "4" | setting_controll.lang_int == "5" | setting_controll.lang_int == "6")
                {
                    // For example, 2,000,000,000,000 falls in the jo tier with all remainders 0.
                    // The last matching check leaves "2" jo_s G_text.
                    long below_jo = furni_price[i] % 1000000000000;
                    long below_eok = furni_price[i] % 100000000;
                    long below_man = furni_price[i] % 10000;

                    if (furni_price[i] >= 1000000000000)
                    {




                        if (below_man == 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}",
                                furni_price[i] / 1000000000000, Money_controll.jo_s,
                           below_jo / 100000000, Money_controll.eok_s,
                            below_eok / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (below_eok == 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                                furni_price[i] / 1000000000000, Money_controll.jo_s,
                           below_jo / 100000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (below_jo == 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1}{2}", furni_price[i] / 1000000000000, Money_controll.jo_s, text_controll.G_text);
                        }
                        if (below_man != 0 && below_eok != 0 && below_jo != 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}",
                                furni_price[i] / 1000000000000, Money_controll.jo_s,
                                below_jo / 100000000, Money_controll.eok_s,
                                below_eok / 10000, Money_controll.man_s, below_man, text_controll.G_text);
                        }


                    }


                    // For example, 150,000,000 has below_eok 50,000,000 and below_man 0, giving
                    // "1" eok_s " 5,000" man_s G_text.
                    if ((furni_price[i] < 1000000000000) & (furni_price[i] >= 100000000))
                    {

                        if (below_man == 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                                furni_price[i] / 100000000, Money_controll.eok_s,
                            below_eok / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (below_eok == 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1}{2}", furni_price[i] / 100000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (below_man != 0 && below_eok != 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",
                                furni_price[i] / 100000000, Money_controll.eok_s,
                                below_eok / 10000, Money_controll.man_s, below_man, text_controll.G_text);
                        }

                    }

                    if ((furni_price[i] < 100000000) & (furni_price[i] >= 10000))
                    {

                        if (below_man == 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1}{2}", furni_price[i] / 10000, Money_controll.man_s, text_controll.G_text);
                        }
                        else
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1} {2:n0}{3}", furni_price[i] / 10000, Money_controll.man_s, below_man, text_controll.G_text);
                        }

                    }

                    if (furni_price[i] >= 0 & (furni_price[i] < 10000))
                    {
                        furni_price_Text[i].text = string.Format("{0:n0}{1}", furni_price[i], text_controll.G_text);
                    }
                }
                else
                {
                    // Thousand-based branch. For example, 1,234,567 reaches the eok tier with
                    // below_eok 234,567 and below_man 567, printing 1 eok, 234 man and 567.
                    long below_jo = furni_price[i] % 1000000000;
                    long below_eok = furni_price[i] % 1000000;
                    long below_man = furni_price[i] % 1000;

                    if (furni_price[i] >= 1000000000)
                    {




                        if (below_man == 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}{6}",
                                furni_price[i] / 1000000000, Money_controll.jo_s,
                           below_jo / 1000000, Money_controll.eok_s,
                            below_eok / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (below_eok == 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                                furni_price[i] / 1000000000, Money_controll.jo_s,
                           below_jo / 1000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (below_jo == 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1}{2}", furni_price[i] / 1000000000, Money_controll.jo_s, text_controll.G_text);
                        }
                        if (below_man != 0 && below_eok != 0 && below_jo != 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5} {6:n0}{7}",
                                furni_price[i] / 1000000000, Money_controll.jo_s,
                                below_jo / 1000000, Money_controll.eok_s,
                                below_eok / 1000, Money_controll.man_s, below_man, text_controll.G_text);
                        }


                    }


                    // As in money_text, later checks overwrite earlier ones, so 4,000,000 ends as
                    // "4" eok_s G_text.
                    if ((furni_price[i] < 1000000000) & (furni_price[i] >= 1000000))
                    {

                        if (below_man == 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1} {2:n0}{3}{4}",
                                furni_price[i] / 1000000, Money_controll.eok_s,
                            below_eok / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        if (below_eok == 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1}{2}", furni_price[i] / 1000000, Money_controll.eok_s, text_controll.G_text);
                        }
                        if (below_man != 0 && below_eok != 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1} {2:n0}{3} {4:n0}{5}",
                                furni_price[i] / 1000000, Money_controll.eok_s,
                                below_eok / 1000, Money_controll.man_s, below_man, text_controll.G_text);
                        }

                    }

                    if ((furni_price[i] < 1000000) & (furni_price[i] >= 1000))
                    {

                        if (below_man == 0)
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1}{2}", furni_price[i] / 1000, Money_controll.man_s, text_controll.G_text);
                        }
                        else
                        {
                            furni_price_Text[i].text = string.Format("{0:n0}{1} {2:n0}{3}", furni_price[i] / 1000, Money_controll.man_s, below_man, text_controll.G_text);
                        }

                    }

                    // Prices under 1,000 print with only the G_text suffix. A negative furniture
                    // price leaves its label unchanged.
                    if (furni_price[i] >= 0 & (furni_price[i] < 1000))
                    {
                        furni_price_Text[i].text = string.Format("{0:n0}{1}", furni_price[i], text_controll.G_text);
                    }
                }





            }


        }

    }

}
