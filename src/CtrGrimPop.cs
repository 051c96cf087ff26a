/*
 * Drives a dialogue popup that shows story notes and conversations chosen by a string key. SetSort
 * stores the key, sets the sprite and fills the text; the yes button then either moves to the next
 * key in the same chain, keeping the popup open, or, on a chain's last key, sets a GameVar flag,
 * notifies that stage's ground object or the back manager, and hides the popup. Start looks up the
 * back manager and four ground components by tag, and yes depends on them at chain ends. OnEnable
 * and OnDisable keep the Back object's active state in step with the popup's own, and no closes
 * without recording anything.
 */
using UnityEngine;

using UnityEngine.UI;

using DG.Tweening;

using System;
using System.Collections.Generic;



public class CtrGrimPop : MonoBehaviour
{
    /// <summary>
    /// Resolved by tag in Start and used only by yes when a chain reaches its last page.
    /// </summary>
    private BackManager aBackManager;
    private ZombieGround aZombieGround;
    private PortalGround aPortalGround;
    private DepenceGround aDepenceGround;
    private WaterGround aWaterGround;



    public GameObject Back;
    public Text expl_txt;
    public Image img;
    /// <summary>
    /// Searched by sprite name in GetSprite. Every key in SetSort asks for "none", so if no sprite
    /// in this list has that name, img.sprite is set to null.
    /// </summary>
    public List<Sprite> ItemSprite = new List<Sprite>();
    /// <summary>
    /// Shared transient message popup, shown by Alert and AlertSuccess only when it is not already
    /// active.
    /// </summary>
    public GameObject MomentMessagePopObj;

    /// <summary>
    /// Current dialogue key. It is written only by SetSort and read by yes, so SetSort must run
    /// before yes, which calls sort.Equals on it.
    /// </summary>
    private string sort;

    // Use this for initialization
    void Start()
    {
        // Each lookup needs an active object carrying the tag and the component. If either is
        // missing, this chain fails here and the later lookups in Start do not run.
        aBackManager = GameObject.FindGameObjectWithTag("back_manager").GetComponent<BackManager>();
        aZombieGround = GameObject.FindGameObjectWithTag("ground_zombie").GetComponent<ZombieGround>();
        aPortalGround = GameObject.FindGameObjectWithTag("ground_portal").GetComponent<PortalGround>();
        aDepenceGround = GameObject.FindGameObjectWithTag("ground_depence").GetComponent<DepenceGround>();
        aWaterGround = GameObject.FindGameObjectWithTag("ground_water").GetComponent<WaterGround>();
    }

    void OnEnable()
    {
        // Back is shown together with the popup and hidden again in OnDisable.
        Back.SetActive(true);
    }

    void OnDisable()
    {
        // OnDisable also runs during destruction and scene unload, when Back may already be
        // destroyed. Unity's overloaded null check reports a destroyed object as null, so this
        // guard covers that case.
        if (Back != null)
        {
            Back.SetActive(false);
        }
    }




    /// <summary>
    /// Keys are compared exactly and case-sensitively. An unmatched key still replaces sort but
    /// leaves the previous sprite and text on screen, and a null key throws at the first Equals.
    /// yes calls this method to turn pages, for example from meet_girl_03 to meet_girl_04.
    /// </summary>
    public void SetSort(string s)
    {
        sort = s;
        // The keys form chains: the four paper_zombie notes are single pages; meet_girl runs 01 to
        // 12, meet_master01 runs 01 to 09, paper_depence runs 01 to 03, paper_depence_last runs 01
        // to 04, paper_water runs 01 to 03, paper_water_last runs 01 to 03 and meet_master_w runs
        // 01 to 05; paper_portal_01 stands alone.
        if (sort.Equals("paper_zombie_01"))
        {
            img.sprite = GetSprite("none");
            // Every branch sets the same "none" sprite, so only the text changes between keys. The
            // text opens with a heading or speaker line, then two newlines, then the body.
            expl_txt.text = "-쪽지-\n\n당신은 겁도없이 흑마술을 연마했고, 흑마술에서도 금기시되는 포탈을 열었소. 집에서 당신이 생성한 포탈은 '좀비 세계'로 가는 포탈이였소. 그리고 당신은 이곳 '좀비세계'로 오게되었고,당신은 무사히 집에 돌아가고 싶으면 미션을 잘 수행해야 할것이오.";
        }
        else if (sort.Equals("paper_zombie_02"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\nㅋㅋㅋ 좀비 때문에 너무 힘들지? 그러게 누가 감히 흑마술을 하라고 했나? 자네 모습이 참 안쓰럽군.. 음 그럼 나를 찬양하는 포탈깃발을 제작해서 자네 은신처에 달아주면, 내가 좀비가 나오는 포탈을 닫아주겠소ㅋㅋ";
        }
        else if (sort.Equals("paper_zombie_03"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n이곳은 내가 설계한 좀비 세계지만, 너무 위험하긴하지.. 그래서 이 좀비세계를 폐쇄하려고하는데, 자네가 좀 도와줘야겠어.. 좀비가 더이상 출몰하지않게 왼쪽에 둑을 부숴서 홍수가 나게 해주게나.";
        }
        else if (sort.Equals("paper_zombie_04"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n대단하군. 여기까지 오다니.. 정말 집에 가고 싶나보군ㅋㅋ. 이곳엔 자네만 있는게 아냐! 흑마술을 연구하다 이곳으로 떨어진 자네같은 어리석은 여자가 한명더있었지. 그녀는 지금 땅굴속에 은신해있네. 그녀를 만나서 이곳에서 빠나갈 해법을 찾아보게나.";

        }
        else if (sort.Equals("meet_girl_01"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-김덕봉-\n\n아니!! 왠 여자가 이곳 동굴에 쓰러져 있지!! 이보시오!! 정신차리오!!";

        }
        else if (sort.Equals("meet_girl_02"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-여자-\n\n음.. 으으음..당신은.. 누구시죠?\n당신이 왜 이곳 세계에 발을 들인것이죠??";

        }
        else if (sort.Equals("meet_girl_03"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-김덕봉-\n\n현실세계가 너무 무료하여.. 흑마술에 손을 대다가. 모르고 포탈을 열었고, 이곳 세계에 오게 되었소! 그런 당신은??";

        }
        else if (sort.Equals("meet_girl_04"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-여자-\n\n허... 그렇군요.. 저도 비트코인하다 망해서.. 사는게 너무 힘들어서 흑마술에 손을대고.. 여기에 왔었죠..";


        }
        else if (sort.Equals("meet_girl_05"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-김덕봉-\n\n그렇군요.. 근대 왜 이곳에 쓰러져 있는 거죠??";

        }
        else if (sort.Equals("meet_girl_06"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-여자-\n\n이 좀비 세계를 빠져 나가려면, 포탈설계자를 만나서, 다른곳으로 갈수있는 포탈을 열어달라고 부탁해야해요..";

        }
        else if (sort.Equals("meet_girl_07"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-여자-\n\n이 동굴 끝에 포탈설계자가 있다는걸 겨우 알아내서, 만나기위해.. 동굴을 계속 파다가.. 지쳐서 이렇게 쓰러졌어요...";


        }
        else if (sort.Equals("meet_girl_08"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-김덕봉-\n\n그래요? 그럼 내가 동굴을 팔테니, 나와 함께 설계자를 만나러 갑시다!!";



        }
        else if (sort.Equals("meet_girl_09"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-여자-\n\n아니요... 전 이미 늦었어요.. 전 가망이 없네요.. 저를 놓고가세요.. 아... 이런 곳에서 죽음을 맞이하다니.... 끄....윽!!!";

        }
        else if (sort.Equals("meet_girl_10"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-김덕봉-\n\n이보세요!! 아가씨!! 이보세요!!!!";

        }
        else if (sort.Equals("meet_girl_11"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-김덕봉-\n\n내가 그녀를 살려내지 못했어ㅜㅜ 나에게 준 정보는 정말 고맙게 생각하겠소.. 부디 편안히 쉬시오..";


        }
        else if (sort.Equals("meet_girl_12"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-김덕봉-\n\n동굴을 계속 파서 들어가면 포탈설계자를 만날수 있다고 했지! 자 다음 미션을 진행해보자!!";



        }
        else if (sort.Equals("meet_master01_01"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-좀비세계 포탈설계자-\n\n호오~~김덕봉씨.. 잘도 좀비세계를 헤쳐나오셨네요?? 내가 아주 무시무시하게 만들어 놓은 세계인데.. 대단하네요~";
        }
        else if (sort.Equals("meet_master01_02"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-김덕봉-\n\n헉헉... 드디어 만났네.. 당신이 이곳을 설계한 사람인가요? 빌어먹을 흑마술만 안했으면 이런곳에 오지도 않을건데.. 왜 와서 이고생이람..";
 

        }
        else if (sort.Equals("meet_master01_03"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-좀비세계 포탈설계자-\n\n그러게 누가 흑마술에 손을 대래요? 게다가 포탈까지 소환하시구.. ㅋㅋㅋ 자업자득이죠 뭐.. ";


        }
        else if (sort.Equals("meet_master01_04"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-김덕봉-\n\n근데.. 당신 인간이오?? 젊은 비지니스 걸 같은데.. 이런 판타지 세계에 인간이????";

        }
        else if (sort.Equals("meet_master01_05"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-좀비세계 포탈설계자-\n\nㅋㅋ 난 인간이 아니에요. 그냥 인간의 형상을 하고 있을뿐이지.. 난 그냥 형체가 없는 에너지에요.. 당신이 인간이기때문에 보고싶은데로 보이는것일뿐..";


        }
        else if (sort.Equals("meet_master01_06"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-김덕봉-\n\n그렇군요.. 이 지긋지긋한 포탈세계를 떠나서 집으로 가고싶소.. 어떻게 해야 집으로 갈수 있소?";

        }
        else if (sort.Equals("meet_master01_07"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-좀비세계 포탈설계자-\n\n바로 집으로 갈순 없어요.. 몇가지 세계를 더 거쳐야 집으로 통하는 포탈이 열릴거에요.. 일단 이곳은 통과하였으니 다음 세계로 가는 포탈을 열어드릴게요.";
        }
        else if (sort.Equals("meet_master01_08"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-좀비세계 포탈설계자-\n\n앞으로 조금만가면 바벨탑이 나옵니다. 그 꼭대기에 다음포탈을 열어놨으니.. 가보세요..";
        }
        else if (sort.Equals("meet_master01_09"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-김덕봉-\n\n마지막까지 힘들게 하는군요!! 당신!! 여하튼 알겠소.. 그럼 이만..";
        }else if (sort.Equals("paper_portal_01"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n안녕하시오. 이곳은 다른세계로 가기전에 하나의 관문이오. 오른쪽으로 쭉가면 포탈들이 모여있을것이오. 그중에 한개의 포탈만이 다른세계로 갈수 있는 포탈이라오. 포탈을 잘못 고르면 감옥으로 가니 조심하시오.";
        }
        else if (sort.Equals("paper_depence_01"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n안녕하신가.. 난 이곳세계를 만든 포탈 설계자라네.. 이곳은 일명 악령의세계라고 하지.";
        }
        else if (sort.Equals("paper_depence_02"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n이전 세계에서는 운좋게 살아왔을지 몰라도. 내가 만든 이세계는 살아남을수 없을거야..ㅋㅋ 아주 무시무시한 곳이거든.";
        }
        else if (sort.Equals("paper_depence_03")) 
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n자!! 이제곧 적들이 몰려올걸세!! 3번의 공격웨이브가 올것이고, 자네는 무사히 버텨야하네. 그래야 이 세계를 빠져나갈수가 있지ㅋㅋ 건투를 빌겠다. 그럼 빠빠~";
        }




        else if (sort.Equals("paper_depence_last_01"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n어라? 잘도 여기까지 왔구만!! 여태까지 내 포탈세계에 와서 살아남은 사람은 없었는데..";
        }
        else if (sort.Equals("paper_depence_last_02"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n자네의 생명력은 정말 대단하구만! 여태껏 어떤 삶을 살았길래 이렇게 강한 정신력을 가지고 있지?";
        }
        else if (sort.Equals("paper_depence_last_03"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n다음포탈을 열어주지.. 미안하지만 집에가는 포탈이 아냐ㅋㅋ 다음세계로 가는 포탈이지.";
        }
        else if (sort.Equals("paper_depence_last_04"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n다음세계는 더 개똥같은 곳이지ㅋㅋ 자네는 그곳에서 죽고 말거야ㅋㅋㅋ 잘가게나~~~";
        }
        else if (sort.Equals("paper_water_01"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n자네 이름은 김!덕!봉! 맞나? 난 이곳 떡랑고의 마지막 세계 설계자라네..";
        }
        else if (sort.Equals("paper_water_02"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n이곳만 빠져나가면 자넨 집으로 돌아갈수 있어. 그렇고 말고~~ 내가 그렇게 꼭 해줄거야.. 근데말이지.. 니가 여기를 빠져나갈수 있을까???";
        }else if (sort.Equals("paper_water_03"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n앞에 문이 있는데, 열쇠가 필요할거야. 그 열쇠는 방금 건너왔던 바다 속에 있어. 바다를 가서 수색해봐!";
        }else if (sort.Equals("paper_water_last01"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n헐... 자네 도데체 누군가.. 누군데 내 코앞까지 왔단 말인가... 정말 대단하군...";
        }
        else if (sort.Equals("paper_water_last02"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n이곳 떡랑고에 와서 여기까지 온 놈은 아무도 없었는데.. 당신 정말 지독하게 생존력이 강하군...할수없지... 자낼 인정하겠다..";
        }
        else if (sort.Equals("paper_water_last03"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-쪽지-\n\n떡랑고 최고 마스터인 내가 바로 앞에 있으니, 날 만나러 오게나..";
        }



        else if (sort.Equals("meet_master_w_01"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-떡랑고 최종 설계자-\n\n오오.... 김덕봉씨 오셨는가...  당신을 이렇게 여기서 직접 보다니.. 정말 대~~ 단 하십니다~";
        }
        else if (sort.Equals("meet_master_w_02"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-떡랑고 최종 설계자-\n\n정말 끈질기고, 생존본능이 굉장히 강한 사람이군요.. 허허 여기까지 오다니.. 내 당신을 정말 인정합니다..";
        }
        else if (sort.Equals("meet_master_w_03"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-떡랑고 최종 설계자-\n\n당신의 과거를 보니 아주 화려하군요.. 백수에서 건물주가 되고, 화성도 다녀오고, IT기업의 CEO까지 역임했다니..";
        }
        else if (sort.Equals("meet_master_w_04"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-떡랑고 최종 설계자-\n\n이제 난 당신을 집에 보내주기로 마음먹었소..  다음 문만열고 나가면 집으로 가는 포탈이 있을것이오. 단 문은 퀴즈를 맞혀야 열린다오.";
        }
        else if (sort.Equals("meet_master_w_05"))
        {
            img.sprite = GetSprite("none");
            expl_txt.text = "-떡랑고 최종 설계자-\n\n자! 그동안 정말 떡랑고에서 수고했소!! 문을 열고 집으로 가시오!!";
        }


    }




    /// <summary>
    /// Confirm button handler. After the click sound, a key in the middle of a chain calls SetSort
    /// with the next key, so the popup stays open on the new page. A chain's last key sets a flag,
    /// calls the stage object and deactivates this object, which through OnDisable also hides Back.
    /// A key with no branch here only plays the sound.
    /// </summary>
    public void yes()
    {
        SoundManager.GetInstance.PlaySound("button", false);

        // Each zombie note closes after one page. Notes 01 to 03 all call ReadPaper01 and only
        // note 04 calls ReadPaper02, so the ground receives the same call under three different
        // flags.
        if (sort.Equals("paper_zombie_01"))
        {
            GameVar.PAPER_ZOMBIE01_READ = true;
            aZombieGround.ReadPaper01();
            this.gameObject.SetActive(false);
        }
        else if (sort.Equals("paper_zombie_02"))
        {
            GameVar.PAPER_ZOMBIE02_READ = true;
            aZombieGround.ReadPaper01();
            this.gameObject.SetActive(false);
        }
        else if (sort.Equals("paper_zombie_03"))
        {
            GameVar.PAPER_ZOMBIE03_READ = true;
            aZombieGround.ReadPaper01();
            this.gameObject.SetActive(false);
        }
        else if (sort.Equals("paper_zombie_04"))
        {
            GameVar.PAPER_ZOMBIE04_READ = true;
            aZombieGround.ReadPaper02();
            this.gameObject.SetActive(false);
        }
        else if (sort.Equals("meet_girl_01"))
        {
            // Keys _01 to _11 each step to the next number. For example, showing _01 and pressing
            // yes five times lands on _06; only _12 ends the chain.
            SetSort("meet_girl_02");
        }
        else if (sort.Equals("meet_girl_02"))
        {
            SetSort("meet_girl_03");
        }
        else if (sort.Equals("meet_girl_03"))
        {
            SetSort("meet_girl_04");
        }
        else if (sort.Equals("meet_girl_04"))
        {
            SetSort("meet_girl_05");
        }
        else if (sort.Equals("meet_girl_05"))
        {
            SetSort("meet_girl_06");
        }
        else if (sort.Equals("meet_girl_06"))
        {
            SetSort("meet_girl_07");
        }
        else if (sort.Equals("meet_girl_07"))
        {
            SetSort("meet_girl_08");
        }
        else if (sort.Equals("meet_girl_08"))
        {
            SetSort("meet_girl_09");
        }
        else if (sort.Equals("meet_girl_09"))
        {
            SetSort("meet_girl_10");
        }
        else if (sort.Equals("meet_girl_10"))
        {
            SetSort("meet_girl_11");
        }
        else if (sort.Equals("meet_girl_11"))
        {
            SetSort("meet_girl_12");
        }
        else if (sort.Equals("meet_girl_12"))
        {
            // The message is shown before the popup closes. AlertSuccess does nothing while
            // another message is still visible, so that message can be skipped here, but the flag
            // below is set either way.
            AlertSuccess("미션완료!");
            GameVar.MEET_CAVE_IN_GIRL = true;
            this.gameObject.SetActive(false);
        }


        else if (sort.Equals("meet_master01_01"))
        {
            SetSort("meet_master01_02");
        }
        else if (sort.Equals("meet_master01_02"))
        {
            SetSort("meet_master01_03");
        }
        else if (sort.Equals("meet_master01_03"))
        {
            SetSort("meet_master01_04");
        }
        else if (sort.Equals("meet_master01_04"))
        {
            SetSort("meet_master01_05");
        }
        else if (sort.Equals("meet_master01_05"))
        {
            SetSort("meet_master01_06");
        }
        else if (sort.Equals("meet_master01_06"))
        {
            SetSort("meet_master01_07");
        }
        else if (sort.Equals("meet_master01_07"))
        {
            SetSort("meet_master01_08");
        }
        else if (sort.Equals("meet_master01_08"))
        {
            SetSort("meet_master01_09");
        }
        else if (sort.Equals("meet_master01_09"))
        {
            // Ends the nine-page meeting. Unlike the note chains, it calls no ground object and
            // only sets the flag.
            AlertSuccess("미션완료!");
            GameVar.MEET_ZOMBIE_MASTER = true;
            this.gameObject.SetActive(false);
        }
        else if (sort.Equals("paper_portal_01"))
        {
            // The portal note is a single page and reports to the portal ground through
            // ReadPaper03.
            GameVar.PAPER_PORTAL_READ = true;
            aPortalGround.ReadPaper03();
            this.gameObject.SetActive(false);
        }
        else if (sort.Equals("paper_depence_01"))
        {
            SetSort("paper_depence_02");
        }
        else if (sort.Equals("paper_depence_02"))
        {
            SetSort("paper_depence_03");
        }
        else if (sort.Equals("paper_depence_03"))
        {
            // Runs in order on the third page: the flag is set, the defence ground is notified,
            // and only then are the enemy waves started, before the popup closes.
            GameVar.PAPER_DEPENCE01_READ = true;
            aDepenceGround.ReadPaper01();
            aBackManager.StartDepenceWave();
           
            this.gameObject.SetActive(false);
        }

        else if (sort.Equals("paper_depence_last_01"))
        {
            SetSort("paper_depence_last_02");
        }
        else if (sort.Equals("paper_depence_last_02"))
        {
            SetSort("paper_depence_last_03");
        }
        else if (sort.Equals("paper_depence_last_03"))
        {
            SetSort("paper_depence_last_04");
        }
        else if (sort.Equals("paper_depence_last_04"))
        {
            // The last of four pages. It reports through ReadPaper02 rather than ReadPaper01,
            // which paper_depence_03 uses.
            GameVar.PAPER_DEPENCE_LAST_READ = true;
            aDepenceGround.ReadPaper02();
            this.gameObject.SetActive(false);
        }
        else if (sort.Equals("paper_water_01"))
        {
            SetSort("paper_water_02");
        }
        else if (sort.Equals("paper_water_02"))
        {
            SetSort("paper_water_03");
        }
        else if (sort.Equals("paper_water_03"))
        {
            // The third water page closes that chain and calls ReadPaper01; the paper_water_last
            // chain uses ReadPaper02 and its own flag.
            GameVar.PAPER_WATER01_READ = true;
            aWaterGround.ReadPaper01();
            this.gameObject.SetActive(false);
        }
        else if (sort.Equals("paper_water_last01"))
        {
            SetSort("paper_water_last02");
        }
        else if (sort.Equals("paper_water_last02"))
        {
            SetSort("paper_water_last03");
        }
        else if (sort.Equals("paper_water_last03"))
        {
            GameVar.PAPER_WATER02_READ = true;
            aWaterGround.ReadPaper02();
            this.gameObject.SetActive(false);
        }
        else if (sort.Equals("meet_master_w_01"))
        {
            SetSort("meet_master_w_02");
        }
        else if (sort.Equals("meet_master_w_02"))
        {
            SetSort("meet_master_w_03");
        }
        else if (sort.Equals("meet_master_w_03"))
        {
            SetSort("meet_master_w_04");
        }
        else if (sort.Equals("meet_master_w_04"))
        {
            SetSort("meet_master_w_05");
        }
        else if (sort.Equals("meet_master_w_05"))
        {
            // The final meeting sets no GameVar flag and calls no ground object. It only shows the
            // message and closes.
            AlertSuccess("문을열고 집으로 가자!");           
            this.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Closes from any page. Because flags are set only on a chain's last page, closing midway
    /// records nothing for that chain.
    /// </summary>
    public void no()
    {
        SoundManager.GetInstance.PlaySound("button", false);
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shortens a number to its leading digits plus a unit word for ten to the 4th, 8th, 12th or
    /// 16th power by cutting that many trailing characters from its "##" form. The checks run in
    /// ascending order and each match overwrites temp, so the largest unit that fits wins. For
    /// example, 123456789 has nine digits: the first step gives "12345" plus the first unit, and
    /// the second step replaces that with "1" plus the second unit.
    /// </summary>
    private string Literal(long m)
    {
        // Results under five characters keep this empty value. "##" formats zero as an empty
        // string, so 0 also returns empty, and a leading minus sign counts toward the length.
        string temp = string.Empty;

        if (m.ToString("##").Length >= 5)
        {
            temp = m.ToString("##").Substring(0, m.ToString("##").Length - 4) + "만";
        }
        if (m.ToString("##").Length >= 9)
        {
            temp = m.ToString("##").Substring(0, m.ToString("##").Length - 8) + "억";
        }
        if (m.ToString("##").Length >= 13)
        {
            temp = m.ToString("##").Substring(0, m.ToString("##").Length - 12) + "조";
        }
        if (m.ToString("##").Length >= 17)
        {
            temp = m.ToString("##").Substring(0, m.ToString("##").Length - 16) + "경";
        }

        return temp;
    }



    /// <summary>
    /// List.Find returns the first sprite whose name matches exactly, or null when none does.
    /// </summary>
    public Sprite GetSprite(string s)
    {
        return ItemSprite.Find(d => d.name == s);
    }
    /// <summary>
    /// Failure-style message with its own sound. If the popup is already showing, this call is
    /// dropped entirely rather than queued.
    /// </summary>
    private void Alert(string s)
    {
        if (!MomentMessagePopObj.activeSelf)
        {
            SoundManager.GetInstance.PlaySound("not_money", false);
            MomentMessagePopObj.SetActive(true);
            MomentMessagePopObj.SendMessage("SetText", s);
        }
    }
    /// <summary>
    /// Same guard as Alert with the clear sound. SetText is delivered by name through SendMessage,
    /// which by default requires a receiver on that object, so one of its components must define a
    /// SetText method.
    /// </summary>
    private void AlertSuccess(string s)
    {
        if (!MomentMessagePopObj.activeSelf)
        {
            SoundManager.GetInstance.PlaySound("clear", false);
            MomentMessagePopObj.SetActive(true);
            MomentMessagePopObj.SendMessage("SetText", s);
        }
    }
    
}
