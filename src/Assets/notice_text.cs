/*
 * Localizes the notice panel's labels. Start loads the saved language key and runs
 * text_controll.CustomProcess_2 on the Text_cont object, then calls change_lang. change_lang fills
 * labels from table rows and sets hard-coded event lines by language key.
 */
using UnityEngine;
using UnityEngine.UI;





public class notice_text : MonoBehaviour
{
    public Text notice_text2;
    public Text reopen_text;
    public Text[] btn_text;
    public Text[] event_talk;
    public Text[] extra_text;

    public Text hait_clo_text;

    public GameObject[] gem_box;
    public GameObject[] chick_box;
    public GameObject[] chik_gam;

    public Image[] dummy_head;
    public Image[] dummy_clo;

    public Text[] event_text;//이벤트 내용 텍스트


    public GameObject[] event_obj;//이벤트창

    void Start()
    {
        setting_controll.lang_int = PlayerPrefs.GetString("lang_int");
        // The table is prepared before change_lang reads text_controll.data.
        GameObject.Find("Text_cont").GetComponent<text_controll>().CustomProcess_2();
        change_lang();
    }


    public void change_lang()
    {
        for (int i = 0; i < btn_text.Length; i++)
        {
            // Every button gets the same label, row 1263, which is also the row notice_controll
            // uses for learn_more_text.
            btn_text[i].text = string.Format("{0}", text_controll.data[1263][setting_controll.lang_int]);
            
        }
        extra_text[0].text = string.Format("#{0}", text_controll.data[1268][setting_controll.lang_int]);
        extra_text[1].text = string.Format("#{0}", text_controll.data[1268][setting_controll.lang_int]);
        extra_text[3].text = "20/20";

        // Key "1" gets Korean for event_talk 0, 2 and 4 and extra_text 4 and 5; any other key gets
        // English.
        if (setting_controll.lang_int == "1")
        {
            event_talk[0].text = "할로윈 이벤트가 시작되었습니다!!!";
            extra_text[4].text = "얻기";
            event_talk[4].text = "앱스토어 1위 감사합니다!! 사과를 받아주세요!";
            extra_text[5].text = "얻기";
            event_talk[2].text = "새로운 도감의 등장! 도감을 채우고 젬스톤 받자!";
        }
        else
        {
            event_talk[0].text = "Halloween event has started!!!";
            extra_text[4].text = "GET";
            event_talk[4].text = "Thank you!\n#1 App Store in Korea!\nGet an APPLE!";
            extra_text[5].text = "GET";
            event_talk[2].text = "The advent of a new book! Let's fill in the book and get Gemstone!";
        }

        if (setting_controll.lang_int == "1")
        {
            event_talk[3].text = "50만 다운로드 감사합니다! 머리띠 증정을 연장할게요!";
        }
        else
        {
            event_talk[3].text = "Thank you for downloading 500,000! We'll extend giving headband.";
        }

        notice_text2.text = string.Format("{0}", text_controll.data[42][setting_controll.lang_int]); 
        reopen_text.text = string.Format("{0}", text_controll.data[43][setting_controll.lang_int]);

        // The package banner is set only for keys 1 to 9, and keys 2, 3, 7, 8 and 9 share the
        // English line. For any other key, hait_clo_text keeps its previous text.
        if (setting_controll.lang_int == "1")
        {
            hait_clo_text.text = "신상헤어 & 신상의상 패키지 할인판!";
        }

        if (setting_controll.lang_int == "2" | setting_controll.lang_int == "7" | setting_controll.lang_int == "8" | setting_controll.lang_int == "9")
        {
            hait_clo_text.text = "New Hair & New Clothing Package Discount!";
        }

        if (setting_controll.lang_int == "3")
        {
            hait_clo_text.text = "New Hair & New Clothing Package Discount!";
        }

        if (setting_controll.lang_int == "4")
        {
            hait_clo_text.text = "新しいヘア& 新しい服 パッケージ割引!";
        }

        if (setting_controll.lang_int == "5")
        {
            hait_clo_text.text = "全新发型& 新装的优惠!";
        }

        if (setting_controll.lang_int == "6")
        {
            hait_clo_text.text = "全新髮型& 新裝的優惠!";
        }
    }

   
}
