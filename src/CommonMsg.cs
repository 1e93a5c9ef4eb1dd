/// <summary>
/// Defines the integer codes that identify each client request and server reply in the game's
/// messaging, as public constants grouped by feature. Most groups are a run of consecutive values:
/// a request code, then a success reply and often a failure reply, as with login at 1, 2 and 3.
/// Every member is a C# const, so the compiler copies each value into the code that reads it; a
/// renumbered code only reaches other assemblies once they are rebuilt. Because the values are
/// compile-time constants they can serve directly as case labels when dispatching on a received
/// code.
/// </summary>
public class CommonMsg
{
    /// <summary>
    /// Login opens the numbering: 1 is the request, 2 the accepted reply and 3 the rejected one,
    /// the request-success-failure layout most later groups repeat.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_LOGIN = 1;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_ACCESS_LOGIN = 2;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_FAILURE_LOGIN = 3;
    /// <summary>
    /// Registration takes the next run, 4 to 6, in the same request, success, failure order.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_REGISTER = 4;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_REGISTER_SUCCESS = 5;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_REGISTER_FAILURE = 6;
    /// <summary>
    /// Token refresh continues the sequence at 7, with its success at 8 and failure at 9.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_REFRESH_TOKEN = 7;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_REFRESH_TOKEN_SUCCESS = 8;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_REFRESH_TOKEN_FAILURE = 9;


    /// <summary>
    /// The logout run picks up right after token refresh at 10, so the blank lines above mark no
    /// gap in the numbers.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_LOGINOUT = 10;
    public const int GAMESERVER_TO_GAMECLEINT_RETURN_LOGINOUT_SUCCESS = 11;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_LOGINOUT_FAILURE = 12;

    /// <summary>
    /// Player info lookup occupies 13 to 15; constants here keep the prefixes exactly as spelled,
    /// so callers must use GAMESERVET for the two replies.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_FIND_PLAYER_INFO = 13;
    public const int GAMESERVET_TO_GAMECLIENT_RETURN_PLAYER_INFO_SUCCESS = 14;
    public const int GAMESERVET_TO_GAMECLIENT_RETURN_PLAYER_INFO_FAILURE = 15;


    /// <summary>
    /// Codes 16 to 18 form the package card id group; request and replies differ in spelling, so
    /// each is referenced by its own name as written.
    /// </summary>
    public const int GAMECILENT_TO_GAMESERVER_ASK_DO_PLAYER_PACKATE_CARDS_ID = 16;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_PLAYER_PACKAGE_CARDS_ID_SUCCESS = 17;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_PLAYER_PACKAGE_CARDS_ID_FAILURE = 18;

    /// <summary>
    /// The package card info group follows directly at 19, 20 and 21.
    /// </summary>
    public const int GAMECILENT_TO_GAMESERVER_ASK_DO_PLAYER_PACKAGE_CARDS_INFO = 19;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_PLAYER_PACKAGE_CARDS_INFO_SUCCESS = 20;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_PLAYER_PACKAGE_CARDS_INFO_FAILURE = 21;

    /// <summary>
    /// Values 22 to 24 hold the card package selection request and its two outcomes.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_SELECT_CARDS_PACKAGE = 22;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_SELECT_CARDS_SUCCESS = 23;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_SELECT_CARDS_FAILURE = 24;

    /// <summary>
    /// 25 to 27 make up the first-team change group.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_CHANGE_FIRST_TEAM = 25;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_CHANGE_FIRST_TEME_SUCCESS = 26;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_CHANGE_FIRST_TEME_FAILURE = 27;

    /// <summary>
    /// Selling a card uses 28, with 29 for success and 30 for failure.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_TO_SELL_CARD = 28;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_SELL_SUCCESS = 29;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_SELL_FAILURE = 30;

    /// <summary>
    /// Card protection occupies 31 to 33.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_PROTECT_CARD = 31;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_PROTECT_CARD_SUCCESS = 32;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_PROTECT_CARD_FAILURE = 33;

    /// <summary>
    /// The card update group spans 34 to 36, its replies carrying the GAMESERVET prefix.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_EAT_CARD_UPDATE = 34;
    public const int GAMESERVET_TO_GAMECLIENT_RETURN_UPDATE_CARD_RESULT_SUCCESS = 35;
    public const int GAMESERVET_TO_GAMECLIENT_RETURN_UPDATE_CARD_RESULT_FAILURE = 36;

    /// <summary>
    /// City level unlock sits at 37 to 39.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_CITY_LEVEL_UNLOCK = 37;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_CITY_LEVEL_UNLOCK_SUCCESS = 38;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_CITY_LEVEL_UNLOCK_FAILURE = 39;

    /// <summary>
    /// 40 to 42 form the COME_LEVEL group.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVET_ASK_DO_COME_LEVEL = 40;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_COME_LEVEL_SUCCESS = 41;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_COME_LEVEL_FAILURE = 42;

    /// <summary>
    /// Card evolution takes 43 to 45, the last complete triple before the single code at 46.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_EVOLUTION_CARD = 43;
    public const int GAMESERVET_TO_GAMECLIENT_RETURN_EVOLUTION_CARD_SUCCESS = 44;
    public const int GAMESERVET_TO_GAMECLIENT_RETURN_EVOLUTION_CARD_FAILURE = 45;

    /// <summary>
    /// 46 stands alone: no success or failure constant in this class pairs with it.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_BOSS_WAR = 46;

    /// <summary>
    /// 47 to 49 make up the FFIND package group.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_FFIND_PLAYER_PACKAGE = 47;
    public const int GAMESERVET_TO_GAMECLIENT_FFIND_PLAYER_PACKAGE_SUCCESS = 48;
    public const int GAMESERVET_TO_GAMECLIENT_FFIND_PLAYER_PACKAGE_FAILURE = 49;

    /// <summary>
    /// The first formation group holds 50 to 52. No constant in this class takes 53 to 56, so the
    /// next value declared is 57.
    /// </summary>
    public const int GAMECLIENT_TO_GAMECLIENT_ASK_DO_FIND_PLAYER_FIRST_FORMATION = 50;
    public const int GAMESERVET_TO_GAMECLIENT_FIND_PLAYER_FIRST_FORMATION_SUCCESS = 51;
    public const int GAMESERVET_TO_GAMECLIENT_FIND_PLAYER_FIRST_FORMATION_FAILURE = 52;


    //支付成功请求服务器接口
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_RECHARGE_PAY_MONEY_SUCCESS = 57;

    //当前信息 response
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_NOW_INFO = 58;
    /// <summary>
    /// 59 is a reply with no matching request constant in this class; it follows 57 and 58 above,
    /// and 60 is left unassigned.
    /// </summary>
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_MSG_INFO = 59;

    /// <summary>
    /// 61 is the prop use request and 62 its single result code.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVET_ASK_DO_USE_PROP = 61;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_RESULT = 62;

    /// <summary>
    /// The prop lookup pair is 63 and 64. After it the values jump to 73, leaving 65 to 72
    /// unassigned here.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVET_ASK_DO_FIND_PROP = 63;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_FIND_PROP_RESULT = 64;

    /// <summary>
    /// 73 is the name change request and 74 its success; no failure code exists for this pair.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_UPDATE_PALYER_CHARNAME = 73;
    public const int GAMESERVER_TO_GAMECLIENT_ASK_DO_UPDATE_PALYER_CHARNAME_SUCCESS = 74;

    /// <summary>
    /// 81 to 83 form the task award group; 75 to 80 are unassigned. The single codes below it take
    /// 91 and 110 to 112.
    /// </summary>
    public const int GAMECLIENT_TO_GAMSERVER_ASK_DO_GET_TASK_AWARD = 81;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_GET_RESULT = 82;
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_GET_RESULT_FAILURE = 83;

    //服务器通知客户端超时重登
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_TIME_OUT = 91;

    //重复登陆
    public const int GAMECLIENT_TO_GAMESERVER_ERRORCODE_ERROR = 110;

    //参数有误
    public const int GAMECLIENT_TO_GAMESERVER_PARAMETER_ERROR = 111;

    //token出错
    public const int GAMECLIENT_TO_GAMESERVER_TOKEN_FAILURE = 112;

    /// <summary>
    /// Although declared after the 110 to 112 codes, CREATESEX sits numerically below them at 108,
    /// with its success at 109.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CREATESEX = 108;

    /// <summary>
    /// 109 completes the CREATESEX pair and has no failure partner.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CREATESEX_SUCCESS = 109;

    /// <summary>
    /// NATIONALPOWER uses 119 to 121. Of the values between 112 and 119, 113 and 118 are taken by
    /// failure codes further down and 114 to 117 are unassigned.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_NATIONALPOWER = 119;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_NATIONALPOWER_SUCCESS = 120;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_NATIONALPOWER_FAILURE = 121;

    /// <summary>
    /// 奏章
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_ZOUZHANG = 122;
    /// <summary>
    /// Continuing the ZOUZHANG group declared just above at 122, its success and failure are 123
    /// and 124.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_ZOUZHANG_SUCCESS = 123;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_ZOUZHANG_FAILURE = 124;

    /// <summary>
    /// GUOKU upgrade occupies 125 to 127.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UP_GUOKU = 125;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UP_GUOKU_SUCCESS = 126;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UP_GUOKU_FAILURE = 127;

    /// <summary>
    /// 妃子
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_FEIZI = 128;
    /// <summary>
    /// FEIZI selection runs from 128 to 130, continued here with the success and failure codes.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_FEIZI_SUCCESS = 129;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_FEIZI_FAILURE = 130;

    /// <summary>
    /// HUANGZI selection is 131 to 133.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_HUANGZI = 131;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_HUANGZI_SUCCESS = 132;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_HUANGZI_FAILURE = 133;

    /// <summary>
    /// DACHEN selection is 134 to 136.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_DACHEN = 134;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_DACHEN_SUCCESS = 135;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_DACHEN_FAILURE = 136;


    /// <summary>
    /// The ZOUZHANG count update group takes 137 to 139, separate from the ZOUZHANG selection codes
    /// at 122 to 124.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UPDATE_ZOUZHANG_COUNT = 137;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UPDATE_ZOUZHANG_COUNT_SUCCESS = 138;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UPDATE_ZOUZHANG_COUNT_FAILURE = 139;
    

    /// <summary>
    /// ZOUZHANG extraction uses 140 to 142.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EXTRACT_ZOUZHANG = 140;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EXTRACT_ZOUZHANG_SUCCESS = 141;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EXTRACT_ZOUZHANG_FAILURE = 142;

    /// <summary>
    /// Culture upgrade is 143 to 145.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UP_CULTURE = 143;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UP_CULTURE_SUCCESS = 144;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UP_CULTURE_FAILURE = 145;

    /// <summary>
    /// The LEVY group holds 146 to 148, distinct from the LEVY count pair at 159 and 160.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LEVY = 146;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LEVY_SUCCESS = 147;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LEVY_FAILURE = 148;

    /// <summary>
    /// QINGAN info takes 149 to 151.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_QINGAN_INFO = 149;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_QINGAN_INFO_SUCCESS = 150;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_QINGAN_INFO_FAILURE = 151;

    /// <summary>
    /// SHENXIAN upgrade takes 152 to 154, the last triple before a long stretch of request and
    /// success pairs without failure codes.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UP_SHENXIAN = 152;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UP_SHENXIAN_SUCCESS = 153;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UP_SHENXIAN_FAILURE = 154;

    /// <summary>
    /// From 155 onward most groups are only a request and a success value, so these features have
    /// no failure code of their own.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_HUANGZI_PEIYANG = 155;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_HUANGZI_PEIYANG_SUCCESS = 156;

    /// <summary>
    /// FEIZI extraction is 157 with success at 158; its failure below does not follow on.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EXTRACT_FEIZI = 157;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EXTRACT_FEIZI_SUCCESS = 158;

    /// <summary>
    /// This failure code is 107, outside the 157 and 158 run of its group and just below the
    /// CREATESEX values at 108 and 109.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EXTRACT_FEIZI_FAILURE = 107;

    /// <summary>
    /// The LEVY count pair is 159 and 160.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LEVY_COUNT = 159;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LEVY_COUNT_SUCCESS = 160;

    /// <summary>
    /// 161 and 162 cover the FEIZI task extraction.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EXTRACT_FEIZI_TASK = 161;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EXTRACT_FEIZI_TASK_SUCCESS = 162;

    public const int GAMECLIENT_TO_GAMESERVER_ASK_KUOJIAN = 163;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_KUOJIAN_SUCCESS = 164;

    /// <summary>
    /// The FEIZI reward pair is 165 and 166, followed by task acceptance at 167 and 168.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FEIZI_GAIN_REWARD = 165;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FEIZI_GAIN_REWARD_SUCCESS = 166;

    public const int GAMECLIENT_TO_GAMESERVER_ASK_ACCEPT_FEIZI_TASK = 167;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_ACCEPT_FEIZI_TASK_SUCCESS = 168;

    /// <summary>
    /// LENGGONG leaving and adding use the consecutive pairs 169 to 170 and 171 to 172.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LEAVE_LENGGONG = 169;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LEAVE_LENGGONG_SUCCESS = 170;

    public const int GAMECLIENT_TO_GAMESERVER_ASK_ADD_LENGGONG = 171;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_ADD_LENGGONG_SUCCESS = 172;

    public const int GAMECLIENT_TO_GAMESERVER_ASK_HUANGZI_MARRY_INFO = 173;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_HUANGZI_MARRY_INFO_SUCCESS = 174;

    /// <summary>
    /// TAOFAZHAN unlock info is 175 and 176; the TAOFA pair that follows is 177 and 178.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_TAOFAZHAN_UNLOCK_INFO = 175;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_TAOFAZHAN_UNLOCK_INFO_SUCCESS = 176;

    public const int GAMECLIENT_TO_GAMESERVER_ASK_TAOFA = 177;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_TAOFA_SUCCESS = 178;

    public const int GAMECLIENT_TO_GAMESERVER_ASK_ZHUANGYUN = 179;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_ZHUANGYUN_SUCCESS = 180;

    /// <summary>
    /// ZHENZAI, XUNFANG and TILI take the pairs 181 to 182, 183 to 184 and 185 to 186 in
    /// declaration order.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_ZHENZAI = 181;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_ZHENZAI_SUCCESS = 182;

    public const int GAMECLIENT_TO_GAMESERVER_ASK_XUNFANG = 183;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_XUNFANG_SUCCESS = 184;

    public const int GAMECLIENT_TO_GAMESERVER_ASK_TILI = 185;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_TILI_SUCCESS = 186;

    //首次选择世界
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_SHIJIE = 187;
    /// <summary>
    /// 188 is the reply to the SHIJIE selection request at 187.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_SHIJIE_SUCCESS = 188;

    // 演习
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YANXI = 189;
    /// <summary>
    /// The YANXI request at 189 is answered by 190 on the RESULT constant.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YANXI_RESULT = 190;
    /// <summary>
    /// Its failure code is 92, far below the 189 to 190 run and next to the 91 timeout code.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YANXI_RESULT_FAILURE = 92;
    // 论战
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LUNZHAN = 191;
    /// <summary>
    /// LUNZHAN is 191 with its result at 192; CHUSHI below follows at 193 and 194.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LUNZHAN_RESULT = 192;

    // 出使
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHUSHI = 193;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHUSHI_RESULT = 194;

    // 抽签
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHOUQIAN_COUNT = 195;
    /// <summary>
    /// CHOUQIAN has two pairs: 195 and 196 for the count, 197 and 198 for the draw itself.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHOUQIAN_COUNT_SUCCESS = 196;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHOUQIAN = 197;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHOUQIAN_SUCCESS = 198;

    // 请求具长出使界面信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JCCHUSHIINFO = 199;
    /// <summary>
    /// JCCHUSHI info is 199 and 200; the JCCHUSHI action pair below is 201 and 202.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JCCHUSHIINFO_SUCCESS = 200;

    // 具长出使
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JCCHUSHI = 201;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JCCHUSHI_SUCCESS = 202;

    //防守信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JC_FANGSHOUINFO = 203;
    /// <summary>
    /// The JC defence info pair is 203 and 204, followed by 205 and 206 and then the FENGGUAN pair
    /// at 207 and 208.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JC_FANGSHOUINFO_SUCCESS = 204;

    //仇人信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JC_CHOURENINFO = 205;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JC_CHOURENINFO_SUCCESS = 206;

    //具长封官
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JC_FENGGUAN = 207;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JC_FENGGUAN_SUCCESS = 208;

    //完成出使
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JC_FINISHCHUSHI = 213;
    /// <summary>
    /// 213 and 214 are declared here, before 209 to 212, so the declaration order in this class
    /// does not follow numeric order.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JC_FINISHCHUSHI_RESULT = 214;

    // 联盟信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANMENGINFO = 209;
    /// <summary>
    /// LIANMENG info is 209 and 210; the member info pair below continues with 211 and 212.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANMENGINFO_SUCCESS = 210;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANMENG_MEMBERINFO = 211;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANMENG_MEMBERINFO_SUCCESS = 212;

    // 创建联盟
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CREATE_LIANMENG = 215;
    /// <summary>
    /// LIANMENG creation is 215 to 217, a full triple.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CREATE_LIANMENG_SUCCESS = 216;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CREATE_LIANMENG_FAILURE = 217;

    // 进入联盟
    public const int GAMECLIENT_TO_GAMESERVER_ASK_ENTER_LIANMENG = 218;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_ENTER_LIANMENG_SUCCESS = 219;
    /// <summary>
    /// The ENTER_LIANMENG failure code is 118, not 220, which is already the quick HUANGZI training
    /// request below.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_ENTER_LIANMENG_FAILURE = 118;

    //快速培养皇子
    public const int GAMECLIENT_TO_GAMESERVER_ASK_QUICK_PEIYANG_HUANGZI = 220;
    /// <summary>
    /// 220 and 221 form the quick HUANGZI training pair.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_QUICK_PEIYANG_HUANGZI_SUCCESS = 221;

    //加速
    public const int GAMECLIENT_TO_GAMESERVER_ASK_ACCELERATE = 222;
    /// <summary>
    /// ACCELERATE takes 222 and 223.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_ACCELERATE_SUCCESS = 223;

    //征召大臣 
    public const int GAMECLIENT_TO_GAMESERVER_ASK_RECRUIT_DACHEN = 224;
    /// <summary>
    /// The replies to RECRUIT_DACHEN at 224 drop DACHEN from their names and take 225 and 226.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_RECRUIT_SUCCESS = 225;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_RECRUIT_FAILURE = 226;

    //升级大臣
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UP_DACHEN = 227;
    /// <summary>
    /// 228 answers the DACHEN upgrade request at 227, again without DACHEN in the reply name.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UP_SUCCESS = 228;


    //翻排子
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FANPAIZI = 229;
    /// <summary>
    /// FANPAIZI is 229 and 230; the HOUGONG building upgrade below is 231 and 232.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FANPAIZI_SUCCESS = 230;

    // 升级后宫建筑 
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UP_HOUGONG_JIANZHU = 231;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UP_HOUGONG_JIANZHU_SUCCESS = 232;

    //培养皇子
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FEIZI_STUDY = 233;
    /// <summary>
    /// The FEIZI_STUDY pair is 233 and 234; the two codes after it, 235 and 236, have no reply
    /// constants.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FEIZI_STUDY_SUCCESS = 234;

    //清空奖励
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EMPTY_LIGUAN = 235;

    //等待皇子学艺完毕
    public const int GAMECLIENT_TO_GAMESERVER_ASK_WAITING_STUDY_END = 236;

    //纳沙
    public const int GAMECLIENT_TO_GAMESERVER_ASK_NASHA = 237;
    /// <summary>
    /// NASHA is 237 and 238.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_NASHA_SUCCESS = 238;

    //合成
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SYSTHESIS = 239;
    /// <summary>
    /// SYSTHESIS occupies 239 to 241.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SYSTHESIS_SUCCESS = 240;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SYSTHESIS_FAILURE = 241;

    //妃子提亲
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FEIZI_UP = 242;
    /// <summary>
    /// 242 and 243 belong to FEIZI_UP; XUANXIU and its MYCHOOSE pair follow at 244 to 247.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FEIZI_UP_SUCCESS = 243;

    // 选秀
    public const int GAMECLIENT_TO_GAMESERVER_ASK_XUANXIU = 244;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_XUANXIU_SUCCESS = 245;

    // 我的妃子
    public const int GAMECLIENT_TO_GAMESERVER_ASK_XUANXIU_MYCHOOSE = 246;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_XUANXIU_MYCHOOSE_SUCCESS = 247;

    // 请求小女孩是否选择完成
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_MAIDINFO = 248;
    /// <summary>
    /// The MAIDINFO pair is 248 and 249.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_MAIDINFO_SUCCESS = 249;

    //四缝
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SIFENG = 250;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SIFENG_SUCCESS = 251;
    /// <summary>
    /// The SIFENG failure code is 258 rather than 252, because 252 to 257 are taken by the NAGONG
    /// and LIGUAN pairs declared below.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SIFENG_FAILURE = 258;


    // 纳贡
    public const int GAMECLIENT_TO_GAMESERVER_RETURN_NAGONG_RESULT = 252;
    /// <summary>
    /// The NAGONG pair is 252 and 253, here named with RETURN on both constants.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_RETURN_NAGONG_SUCCESS = 253;

    // 纳贡计数
    public const int GAMECLIENT_TO_GAMESERVER_ASK_NAGONG_COUNT = 254;
    /// <summary>
    /// NAGONG count is 254 and 255, and LIGUAN info below is 256 and 257.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_NAGONG_COUNT_SUCCESS = 255;


    // 礼官奖励
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIGUAN_INFO = 256;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIGUAN_INFO_SUCCESS = 257;

    //解锁界面
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UNLOCK_INFO = 259;
    /// <summary>
    /// UNLOCK_INFO takes 259 to 261, the run after the SIFENG failure code.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UNLOCK_INFO_SUCCESS = 260;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UNLOCK_INFO_FAILURE = 261;

    //发送聊天信息
    public const int GAMECLIENT_TO_GAMESERVER_SEND_MSG = 262;
    /// <summary>
    /// Sending a chat message uses 262 to 264; finding messages follows at 265 and 266.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_SEND_MSG_SUCCESS = 263;
    public const int GAMECLIENT_TO_GAMESERVER_SEND_MSG_FAILURE = 264;

    //寻找聊天信息
    public const int GAMECLIENT_TO_GAMESERVER_FIND_MSG = 265;
    public const int GAMECLIENT_TO_GAMESERVER_FIND_MSG_SUCCESS = 266;

    //联盟建设
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANMENG_JIANSHE = 267;
    /// <summary>
    /// LIANMENG_JIANSHE occupies 267 to 269.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANMENG_JIANSHE_SUCCESS = 268;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANMENG_JIANSHE_FAILURE = 269;

    //联盟祈祭建筑
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANMENG_QIJI_JIANZHAO = 270;
    /// <summary>
    /// The QIJI building pair is 270 and 271.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANMENG_QIJI_JIANZHAO_SUCCESS = 271;
    

    //索取道具
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EXTRACT_ITEM = 272;
    /// <summary>
    /// Item extraction is 272 and 273.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EXTRACT_ITEM_SUCCESS = 273;

    //兑换道具
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DUIHUAN_ITEM = 274;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DUIHUAN_ITEM_SUCCESS = 275;
    /// <summary>
    /// The DUIHUAN_ITEM failure code is 113, not 276, which the LIANYIN info request below uses.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DUIHUAN_ITEM_FAILURE = 113;


    //寻找联姻信息
    public const int GAMECLIENT_TO_GAMESERVER_SELECT_LIANYIN_INFO = 276;
    /// <summary>
    /// LIANYIN info is 276 and 277.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_SELECT_LIANYIN_INFO_SUCCESS = 277;

    //发起联姻
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANYIN = 278;
    /// <summary>
    /// The LIANYIN request at 278 has success and failure codes and, below, a third reply at 281.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANYIN_SUCCESS = 279;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANYIN_FAILURE = 280;
    public const int GAMECLIENT_TO_GAMESERVER_RETURN_LIANYIN_EXTIST = 281;

    /// <summary>
    /// 282 belongs to no request group and carries no feature in its name.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_RETURN_PLAYER_NOT_EXIST = 282;


    //联姻确认
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANYIN_CONFIRM = 283;
    /// <summary>
    /// LIANYIN confirmation takes 283 to 285.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANYIN_CONFIRM_SUCCESS = 284;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANYIN_CONFIRM_FAILURE = 285;


    //将军对战
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JIANGSHI_DUIZHAN = 286;
    /// <summary>
    /// JIANGSHI_DUIZHAN takes 286 to 288.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JIANGSHI_DUIZHAN_SUCCESS = 287;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JIANGSHI_DUIZHAN_FAILURE = 288;


    //御花园界面
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YUHUAYUAN_INFO = 289;
    /// <summary>
    /// YUHUAYUAN info is 289 and 290; its FEIZI info pair below is 291 and 292.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YUHUAYUAN_INFO_SUCCESS = 290;
       

    //请求御花园随机的5个妃子
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YUHUAYUAN_FEIZI_INFO = 291;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YUHUAYUAN_FEIZI_INFO_SUCCESS = 292;

    //确定御花园五种妃子信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YUHUAYUAN_CONFIRM_FEIZI_INFO = 293;
    /// <summary>
    /// The YUHUAYUAN FEIZI confirmation is 293 and 294, and the ZHONGZI pair that follows is 295
    /// and 296.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YUHUAYUAN_CONFIRM_FEIZI_INFO_SUCCESS = 294;

    //发起种子
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YUHUAYUAN_CONFIRM_ZHONGZI_INFO = 295;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YUHUAYUAN_CONFIRM_ZHONGZI_INFO_SUCCESS = 296;

    //宴会界面
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YANHUI_INFO = 297;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YANHUI_INFO_SUCCESS = 298;
    /// <summary>
    /// YANHUI info runs 297 to 299, followed by JUBAN_YANHUI info at 300 and 301.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YANHUI_INFO_FAILURE = 299;

    //联盟宴会信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JUBAN_YANHUI_INFO = 300;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JUBAN_YANHUI_INFO_SUCCESS = 301;


    //召开宴会
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FUYAN = 302;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FUYAN_SUCCESS = 303;
    /// <summary>
    /// The FUYAN group is 302 to 304.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FUYAN_FAILURE = 304;

    //我的联姻信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_MY_YHINFO = 304;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_MY_YHINFO_SUCCESS = 305;

    //索取
    public const int GAMECLIENT_TO_GAMESERVET_ASK_GAIN_PROP = 306;
    /// <summary>
    /// GAIN_PROP is 306 with its result at 307, using the SERVET and RETURN naming of the older
    /// prop codes at 61 to 64.
    /// </summary>
    public const int GAMESERVER_TO_GAMECLIENT_RETURN_GAIN_PROP_RESULT = 307;


    //神迹
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SHENJIINFO = 308;
    /// <summary>
    /// SHENJIINFO is 308 and 309, EMAILMSG 310 and 311, GAMELEIJIINFO 312 and 313.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SHENJIINFO_SUCCESS = 309;

    //个人邮件信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EMAILMSG = 310;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EMAILMSG_SUCCESS = 311;

    public const int GAMECLIENT_TO_GAMESERVER_ASK_GAMELEIJIINFO = 312;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_GAMELEIJIINFO_SUCCESS = 313;


    //领取邮件道具
    public const int GAMECLIENT_TO_GAMESERVER_ASK_GAIN_EMAIL_ITEM = 314;
    /// <summary>
    /// Email item collection is 314 and 315.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_GAIN_EMAIL_ITEM_SUCCESS = 315;

    //接受敕令
    public const int GAMECLIENT_TO_GAMESERVER_ASK_RECIEVE_QINGAN = 316;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_RECIEVE_QINGAN_SUCCESS = 317;

    //领取敕令奖励
    public const int GAMECLIENT_TO_GAMESERVER_ASK_GAIN_TASK_WAARD = 318;
    /// <summary>
    /// Task award collection is 318 and 319; ZHUXIAN task lookup follows at 320 and 321.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_GAIN_TASK_WAARD_SUCCESS = 319;

    //改变主线任务
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FIND_ZHUXIAN_TASK = 320;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FIND_ZHUXIAN_TASK_SUCCESS = 321;

    //接收敕令信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JIESHOU_QINGAN = 322;
    /// <summary>
    /// JIESHOU_QINGAN is 322 and 323, separate from RECIEVE_QINGAN at 316 and 317.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JIESHOU_QINGAN_SUCCESS = 323;


    //购买商品
    public const int GAMECLIENT_TO_GAMESERVER_ASK_BUY_GOODS = 324;
    /// <summary>
    /// BUY_GOODS at 324 has a success code and, below, two other outcome codes, 326 and 327.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_BUY_GOODS_SUCCESS = 325;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_BUY_NUM_END = 326;
    /// <summary>
    /// 327 is the last of the four BUY_GOODS values.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_BUY_LIMIT_FAILURE = 327;

    //签到信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_QIANDAO_INFO = 328;
    /// <summary>
    /// QIANDAO info is 328 and 329 and the QIANDAO action 330 and 331.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_QIANDAO_INFO_SUCCESS = 329;

    //签到
    public const int GAMECLIENT_TO_GAMESERVER_ASK_QIANDAO = 330;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_QIANDAO_SUCCESS = 331;

    //领取签到奖励
    public const int GAMECLIENT_TO_GAMESERVER_ASK_GAIN_QIANDAO_AWARD = 332;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_GAIN_QIANDAO_AWARD_SUCCESS = 333;
    /// <summary>
    /// The QIANDAO award group ends with failure at 334.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_GAIN_QIANDAO_AWARD_FAILURE = 334;


    //关卡进度信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LEVEL_JINDU = 335;
    /// <summary>
    /// LEVEL_JINDU takes 335 and 336.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LEVEL_JINDU_SUCCESS = 336;


    //更改至世界
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHANGE_SHIJIE = 337;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHANGE_SHIJIE_SUCCESS = 338;

    //更改外交宣言
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHANGE_WAIJIAO_XUANYAN = 339;
    /// <summary>
    /// SHIJIE change is 337 and 338; the WAIJIAO_XUANYAN pair is 339 and 340.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHANGE_WAIJIAO_XUANYAN_SUCCESS = 340;

    //请求成就信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_ACHIEVEMENT_INFO = 341;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_ACHIEVEMENT_INFO_SUCCESS = 342;

    //领取成就
    public const int GAMECLIENT_TO_GAMESERVER_ASK_GET_ACHIEVEMENT_AWARD = 343;
    /// <summary>
    /// Achievement info is 341 and 342, and award collection 343 and 344.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_GET_ACHIEVEMENT_AWARD_SUCCESS = 344;

    //退出联盟
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EXIT_LIANGMENG = 345;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_EXIT_LIANGMENG_SUCCESS = 346;

    //请求排行榜信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_PAIHANGBANG_INFO = 347;
    /// <summary>
    /// LIANGMENG exit is 345 and 346, PAIHANGBANG info 347 and 348.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_PAIHANGBANG_INFO_SUCCESS = 348;

    //请求购买商品界面信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_BUY_INFO = 349;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_BUY_INFO_SUCCESS = 350;

    //发起结束朝见世界消息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_ZHAOJIAN_SHIJIE = 351;
    /// <summary>
    /// BUY_INFO is 349 and 350; ZHAOJIAN_SHIJIE follows at 351 and 352.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_ZHAOJIAN_SHIJIE_SUCCESS = 352;

    //发起请求获取皇子趣名信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_HUANGZI_QUMING = 353;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_HUANGZI_QUMING_SUCCESS = 354;

    //发起请求获取后宫莫拜信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_MOBAI = 355;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_MOBAI_SUCCESS = 356;
    /// <summary>
    /// MOBAI spans 355 to 357, after the HUANGZI_QUMING pair at 353 and 354.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_MOBAI_FAILURE = 357;

    //修改联盟公告
    public const int GAMECLIENT_TOGAMESERVER_ASK_MODIFY_LM_GONGGAO = 358;
    public const int GAMECLIENT_TOGAMESERVER_ASK_MODIFY_LM_GONGGAO_SUCCESS = 359;

    //开盟副本
    public const int GAMECLIENT_TOGAMESERVER_ASK_OPEN_LMFB = 359;
    /// <summary>
    /// From the GONGGAO pair to the TIANBING pair the names use the GAMECLIENT_TOGAMESERVER prefix
    /// without an underscore, so code referring to them must spell it that way.
    /// </summary>
    public const int GAMECLIENT_TOGAMESERVER_ASK_OPEN_LMFB_SUCCESS = 360;
    public const int GAMECLIENT_TOGAMESERVER_ASK_OPEN_LMFB_FAILURE = 361;
    //请求开盟副本信息
    public const int GAMECLIENT_TOGAMESERVER_ASK_LMFB_OPEN_INFO = 362;
    public const int GAMECLIENT_TOGAMESERVER_ASK_LMFB_OPEN_INFO_SUCCESS = 363;
    //请求开盟副本
    public const int GAMECLIENT_TOGAMESERVER_ASK_LMFB_KAIZHAN = 364;
    /// <summary>
    /// The success constant is spelled KANZHAN while its request is KAIZHAN; each is referenced by
    /// the spelling shown.
    /// </summary>
    public const int GAMECLIENT_TOGAMESERVER_ASK_LMFB_KANZHAN_SUCCESS = 365;
    //请求开盟副本
    public const int GAMECLIENT_TOGAMESERVER_ASK_LMFB_KAIZHAN_INFO = 366;
    /// <summary>
    /// KAIZHAN info is 366 with its reply at 367.
    /// </summary>
    public const int GAMECLIENT_TOGAMESERVER_ASK_LMFB_KANZHAN_INFO_SUCCESS = 367;
    //升级添兵
    public const int GAMECLIENT_TOGAMESERVER_ASK_UP_TIANBING = 368;
    /// <summary>
    /// TIANBING upgrade is 368 and 369.
    /// </summary>
    public const int GAMECLIENT_TOGAMESERVER_ASK_UP_TIANBING_SUCCESS = 369;

    //请求获取妃子趣名信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_FEIZI_QUMING = 370;
    /// <summary>
    /// FEIZI_QUMING is 370 and 371; the single code after it is 372.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_FEIZI_QUMING_SUCCESS = 371;
    //请求已被修改的实力信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_RETURN_FEIZI_SHILI = 372;

    //请求将妃子设置成为头像
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_FEIZI_UPDATE_HEAD = 373;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_FEIZI_UPDATE_HEAD_SUCCESS = 374;
    /// <summary>
    /// The FEIZI head update group is 373 to 375, its failure constant named with RETURN.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_RETURN_FEIZI_UPDATE_HEAD_FAILURE = 375;

    //拒绝联姻
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANYIN_REFUSE = 376;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANYIN_REFUSE_SUCCESS = 377;
    /// <summary>
    /// LIANYIN refusal is 376 to 378.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_LIANYIN_REFUSE_FAILURE = 378;

    //大臣转生
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DACHEN_ZHUANSHENG = 379;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DACHEN_ZHUANSHENG_SUCCESS = 380;
    /// <summary>
    /// DACHEN_ZHUANSHENG occupies 379 to 381.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DACHEN_ZHUANSHENG_FAILURE = 381;

    //扩大培养资质点
    public const int GAMECLIENT_TO_GAMESERVER_ASK_BUY_ZIZHIDIAN = 382;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_BUY_ZIZHIDIAN_SUCCESS = 383;
    /// <summary>
    /// ZIZHIDIAN purchase is 382 to 384.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_BUY_ZIZHIDIAN_FAILURE = 384;

    //培点
    public const int GAMECLIENT_TO_GAMESERVER_ASK_PEIDIAN = 385;
    /// <summary>
    /// PEIDIAN is 385 and 386.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_PEIDIAN_SUCCESS = 386;

    //当前邀战界面
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CURRRENT_YAOZHANINFO = 387;
    /// <summary>
    /// The YAOZHAN info pair is 387 and 388.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CURRRENT_YAOZHANINFO_SUCCESS = 388;

    //请求大臣兔脖
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DACHEN_TUBO = 389;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DACHEN_TUBO_SUCCESS = 390;
    /// <summary>
    /// DACHEN_TUBO is 389 to 391, and DACHEN_XIDIAN below is 392 and 393.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DACHEN_TUBO_FAILURE = 391;

    //请求大臣洗点
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DACHEN_XIDIAN = 392;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DACHEN_XIDIAN_SUCCESS = 393;

    //请求登录 SDK
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_LOGIN_SDK = 394;

    

    //请求消息推送
    public const int GAMECLIENT_TO_GAMESERVER_ASK_XIAOXI = 397;
    /// <summary>
    /// XIAOXI starts at 397; 394 is the SDK login code above and 395 and 396 are unassigned.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_XIAOXI_SUCCESS = 398;
    //消息领取礼包
    public const int GAMECLIENT_TO_GAMESERVER_ASK_XIAOXI_AWARD = 399;
    /// <summary>
    /// The XIAOXI award pair is 399 and 400.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_XIAOXI_AWARD_SUCCESS = 400;

    //获取服务端版本
    public const int GAMECLIENT_TO_GAMESERVER_ASK_VERSION = 401;
    /// <summary>
    /// VERSION is 401 and 402.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DO_VERSION_SUCCESS = 402;

    //请求远征战报信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YZ_ZHANBAO = 403;
    /// <summary>
    /// YZ_ZHANBAO is 403 and 404.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_YZ_ZHANBAO_SUCCESS = 404;

    //洗点恢复大臣属性
    public const int GAMECLIENT_TO_GAMESERVER_ASK_RECOVER_DC = 405;
    /// <summary>
    /// RECOVER_DC is 405 and 406.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_RECOVER_DC_SUCCESS = 406;

    //请求玩家信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_PLAYERINFO = 407;
    /// <summary>
    /// PLAYERINFO is 407 and 408.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_PLAYERINFO_SUCCESS = 408;

    //屏蔽玩家
    public const int GAMECLIENT_TO_GAMESERVER_ASK_PLAYER_PINGBI = 409;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_PLAYER_PINGBI_SUCCESS = 410;

    //举报玩家
    public const int GAMECLIENT_TO_GAMESERVER_ASK_PLAYER_JUBAO = 411;
    /// <summary>
    /// PINGBI is 409 and 410, JUBAO 411 and 412.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_PLAYER_JUBAO_SUCCESS = 412;

    //屏蔽信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_PINGBI_INFO = 413;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_PINGBI_INFO_SUCCESS = 414;
    
    //解除屏蔽
    public const int GAMECLIENT_TO_GAMESERVER_ASK_PINGBI_REMOVE = 415;
    /// <summary>
    /// PINGBI info is 413 and 414, PINGBI removal 415 and 416.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_PINGBI_REMOVE_SUCCESS = 416;

    //发起请求封爵
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FENGJUE = 417;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FENGJUE_SUCCESS = 418;

    //结束朝见
    public const int GAMECLIENT_TO_GAMESERVER_ASK_END_ZHAOJIAN = 419;
    /// <summary>
    /// FENGJUE is 417 and 418, END_ZHAOJIAN 419 and 420.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_END_ZHAOJIAN_SUCCESS = 420;

    //行圣旨的出使奖励
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHUSHI_AWARD = 421;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHUSHI_AWARD_SUCCESS = 422;

    //行圣旨的出使加速
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHUSHI_BAMIAN = 423;
    /// <summary>
    /// CHUSHI award is 421 and 422, CHUSHI_BAMIAN 423 and 424.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHUSHI_BAMIAN_SUCCESS = 424;

    //请求上次世界的信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SHANGCI_SHIJIE = 425;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SHANGCI_SHIJIE_SUCCESS = 426;
        
    //刷新现行世界数据
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SHUAXIN = 427;
    /// <summary>
    /// SHANGCI_SHIJIE is 425 and 426, SHUAXIN 427 and 428.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SHUAXIN_SUCCESS = 428;

    //购买临时属性
    public const int GAMECLIENT_TO_GAMESERVER_ASK_BUY_LINSHISHUXING = 429;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_BUY_LINSHISHUXING_SUCCESS = 430;
    
    //抽奖请求
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHOUJIANG = 431;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_CHOUJIANG_SUCCESS = 432;

    //结束题琴
    public const int GAMECLIENT_TO_GAMESERVER_ASK_END_TIQIN = 433;
    /// <summary>
    /// LINSHISHUXING, CHOUJIANG and END_TIQIN take 429 to 434 in three pairs; 435 after them has no
    /// reply constant.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_END_TIQIN_SUCCESS = 434;

    //请求更新享钦信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UPDATE_XIANGQININFO = 435;

    //请求选择时页享钦信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_XIANGQININFO = 436;
    /// <summary>
    /// SELECT_XIANGQININFO is 436 and 437.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_SELECT_XIANGQININFO_SUCCESS = 437;

    // 请求镇宝信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_ZHENBAO_INFO = 438;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_ZHENBAO_INFO_SUCCESS = 439;

    // 请求寻找活动礼包信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FIND_HUODONGLIBAO = 440;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FIND_HUODONGLIBAO_SUCCESS = 441;

    // 购买活动礼包
    public const int GAMECLIENT_TO_GAMESERVER_ASK_BUY_HUODONGLIBAO = 442;
    /// <summary>
    /// ZHENBAO info is 438 and 439, HUODONGLIBAO lookup 440 and 441, HUODONGLIBAO purchase 442 and
    /// 443.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_BUY_HUODONGLIBAO_SUCCESS  = 443;

    //更新讨伐战数据
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UPDATE_TAOFAZHAN = 444;
    /// <summary>
    /// TAOFAZHAN update is 444 and 445; the next value used is 452, so 446 to 451 are unassigned.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UPDATE_TAOFAZHAN_SUCCESS = 445;

    //大臣技能升级
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DACHEN_SKILL_UP = 452;
    /// <summary>
    /// DACHEN skill upgrade is 452 and 453.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DACHEN_SKILL_UP_SUCCESS = 453;

    //接受拒绝共斗邀请
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DEAL_GONGDOU_EVENT = 454;
    /// <summary>
    /// GONGDOU handling is 454 and 455.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DEAL_GONGDOU_EVENT_SUCCESS = 455;

    //发起寻找联盟详细信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FIND_LIANMENG_DETAILINFO = 456;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FIND_LIANMENG_DETAILINFO_SUCCESS = 457;
    
    //发起寻找联盟申请信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FIND_LIANMENG_SHENQININFO = 458;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FIND_LIANMENG_SHENQININFO_SUCCESS = 459;

    //发起同意拒绝联盟申请
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DEAL_LIANMENG_SHENQININFO = 460;
    /// <summary>
    /// The LIANMENG detail, SHENQIN lookup and SHENQIN handling pairs take 456 to 461 in order.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_DEAL_LIANMENG_SHENQININFO_SUCCESS = 461;

    //修改联盟成员职位
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UPDATE_LMMEMBER_POSITION = 462;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UPDATE_LMMEMBER_POSITION_SUCCESS = 463;
    
    //发起查看文华信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FIND_CULTURE_INFO = 464;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FIND_CULTURE_INFO_SUCCESS = 465;
   
    //修改具长大臣校场对战
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UPDATE_JC_DUIZHAN_DACHEN = 466;
    /// <summary>
    /// LMMEMBER position is 462 and 463, culture info 464 and 465, JC DUIZHAN update 466 and 467.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_UPDATE_JC_DUIZHAN_DACHEN_SUCCESS = 467;
    
    //寻找联盟副本对战信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FIND_LMFB_DUIZHAN_DACHEN = 468;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FIND_LMFB_DUIZHAN_DACHEN_SUCCESS = 469;

    //发起校场对战
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JIAOCHANG_TIAOZHAN = 470;
    public const int GAMECLIENT_TO_GAMESERVER_ASK_JIAOCHANG_TIAOZHAN_SUCCESS = 471;

    //发起寻找出试信息
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FIND_CHUSHIINFO = 472;
    /// <summary>
    /// The class ends with LMFB DUIZHAN at 468 and 469, JIAOCHANG at 470 and 471 and CHUSHI info at
    /// 472 and 473, the highest value defined here.
    /// </summary>
    public const int GAMECLIENT_TO_GAMESERVER_ASK_FIND_CHUSHIINFO_SUCCESS = 473;


}
