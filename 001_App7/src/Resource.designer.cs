namespace App7
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource
    {
        static Resource()
        {
            Android.Runtime.ResourceIdManager.UpdateIdValues();
        }

        public static void UpdateIdValues()
        {
        }

        public class Animation
        {
            public const int cell_right_in = 2130968576;
            public const int cell_right_out = 2130968577;
            public const int push_left_in = 2130968578;
            public const int push_left_out = 2130968579;
            public const int push_right_in = 2130968580;
            public const int push_right_out = 2130968581;

            static Animation()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Animation()
            {
            }
        }

        public class Attribute
        {
            public const int swipeActionLeft = 2130771976;
            public const int swipeActionRight = 2130771977;
            public const int swipeAnimationTime = 2130771969;
            public const int swipeBackView = 2130771974;
            public const int swipeCloseAllItemsWhenMoveList = 2130771972;
            public const int swipeDrawableChecked = 2130771978;
            public const int swipeDrawableUnchecked = 2130771979;
            public const int swipeFrontView = 2130771973;
            public const int swipeMode = 2130771975;
            public const int swipeOffsetLeft = 2130771970;
            public const int swipeOffsetRight = 2130771971;
            public const int swipeOpenOnLongPress = 2130771968;

            static Attribute()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Attribute()
            {
            }
        }

        public class Drawable
        {
            public const int _1 = 2130837504;
            public const int _2 = 2130837505;
            public const int _3 = 2130837506;
            public const int _4 = 2130837507;
            public const int _5 = 2130837508;
            public const int _6 = 2130837509;
            public const int _7 = 2130837510;
            public const int about_book = 2130837511;
            public const int addbookmark = 2130837512;
            public const int author = 2130837513;
            public const int bg2 = 2130837514;
            public const int bg20 = 2130837515;
            public const int bg_arraw_left = 2130837516;
            public const int bg_arraw_right = 2130837517;
            public const int bg_bottombar = 2130837518;
            public const int bg_n = 2130837519;
            public const int bg_nass = 2130837520;
            public const int bgbtn = 2130837521;
            public const int bgfooter = 2130837522;
            public const int bggrid = 2130837523;
            public const int bgheader = 2130837524;
            public const int book = 2130837525;
            public const int book_indice = 2130837526;
            public const int bookmark = 2130837527;
            public const int books = 2130837528;
            public const int btn_balagha = 2130837529;
            public const int btn_default_normal_holo_dark = 2130837530;
            public const int btn_e3rab = 2130837531;
            public const int btn_open_search = 2130837532;
            public const int btn_saref = 2130837533;
            public const int cell = 2130837534;
            public const int cell_fbbg = 2130837535;
            public const int cell_right_in = 2130837536;
            public const int devider = 2130837537;
            public const int func_bar_bg = 2130837538;
            public const int header = 2130837539;
            public const int hizb = 2130837540;
            public const int i_1 = 2130837541;
            public const int i_10 = 2130837542;
            public const int i_2 = 2130837543;
            public const int i_3 = 2130837544;
            public const int i_4 = 2130837545;
            public const int i_5 = 2130837546;
            public const int i_6 = 2130837547;
            public const int i_7 = 2130837548;
            public const int i_8 = 2130837549;
            public const int i_9 = 2130837550;
            public const int ic_drop_down_holo_light = 2130837598;
            public const int icn_about = 2130837551;
            public const int icn_about_select = 2130837552;
            public const int icn_fav = 2130837553;
            public const int icn_fav_select = 2130837554;
            public const int icn_ournet = 2130837555;
            public const int icn_ournet_select = 2130837556;
            public const int icn_search = 2130837557;
            public const int icn_search_select = 2130837558;
            public const int Icon = 2130837559;
            public const int icon_db_search = 2130837560;
            public const int icon_font_large = 2130837561;
            public const int icon_font_small = 2130837562;
            public const int icon_settings_normal = 2130837563;
            public const int input_color_focus = 2130837596;
            public const int input_color_normal = 2130837595;
            public const int juz = 2130837564;
            public const int list_background = 2130837592;
            public const int list_bookshadow_dark = 2130837565;
            public const int list_complete = 2130837597;
            public const int list_green = 2130837593;
            public const int list_item_selecter = 2130837566;
            public const int list_white = 2130837594;
            public const int logo = 2130837567;
            public const int main_bg_repeat = 2130837568;
            public const int menu_facebook = 2130837569;
            public const int menu_twitter = 2130837570;
            public const int menu_website = 2130837571;
            public const int our_net = 2130837572;
            public const int p_green = 2130837591;
            public const int p_grey = 2130837589;
            public const int p_red = 2130837590;
            public const int page0 = 2130837573;
            public const int readbg_02 = 2130837574;
            public const int readbg_04 = 2130837575;
            public const int realation_num_bg = 2130837576;
            public const int realation_num_bg_2x = 2130837577;
            public const int realation_num_bg_text = 2130837578;
            public const int screen_background = 2130837588;
            public const int search = 2130837579;
            public const int search_book = 2130837580;
            public const int shadow = 2130837581;
            public const int shelf_book_mask = 2130837582;
            public const int shelf_titlebar_bkg = 2130837583;
            public const int tab_more_descript = 2130837584;
            public const int theme_pro8 = 2130837585;
            public const int title = 2130837586;
            public const int whilebackground = 2130837587;

            static Drawable()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Drawable()
            {
            }
        }

        public class Id
        {
            public const int BookMarkitem = 2131230801;
            public const int Content = 2131230802;
            public const int Fontsize = 2131230803;
            public const int Image = 2131230743;
            public const int Text = 2131230740;
            public const int Text1 = 2131230741;
            public const int Text2 = 2131230742;
            public const int Text3 = 2131230748;
            public const int about = 2131230804;
            public const int about_author = 2131230805;
            public const int about_book = 2131230806;
            public const int abouttxt = 2131230807;
            public const int actionSearch = 2131230808;
            public const int addButton = 2131230809;
            public const int back = 2131230771;
            public const int biographi = 2131230810;
            public const int body = 2131230789;
            public const int bookmark = 2131230800;
            public const int bookmrk = 2131230811;
            public const int both = 2131230720;
            public const int btnBookmark = 2131230787;
            public const int btnIndex = 2131230812;
            public const int btnNext = 2131230786;
            public const int btnPerv = 2131230788;
            public const int btnSearch = 2131230746;
            public const int btnSearchHead = 2131230795;
            public const int btnSowar = 2131230813;
            public const int btn_about = 2131230761;
            public const int btn_about_book = 2131230814;
            public const int btn_aboutauthor = 2131230785;
            public const int btn_aboutbook = 2131230784;
            public const int btn_author = 2131230815;
            public const int btn_book = 2131230816;
            public const int btn_bookmarks = 2131230759;
            public const int btn_download = 2131230817;
            public const int btn_facebook = 2131230737;
            public const int btn_home = 2131230818;
            public const int btn_i3rabi = 2131230734;
            public const int btn_our_net = 2131230755;
            public const int btn_search = 2131230757;
            public const int btn_thebook = 2131230783;
            public const int btn_twitter = 2131230739;
            public const int btn_view_balagha = 2131230778;
            public const int btn_view_e3rab = 2131230776;
            public const int btn_view_saref = 2131230777;
            public const int btn_website = 2131230738;
            public const int btnback = 2131230819;
            public const int btnbookmark = 2131230792;
            public const int btnpre = 2131230820;
            public const int btnsearch = 2131230821;
            public const int button1 = 2131230822;
            public const int button2 = 2131230823;
            public const int cell_relation = 2131230775;
            public const int choice = 2131230724;
            public const int content_listView1 = 2131230824;
            public const int course_title_item = 2131230773;
            public const int dismiss = 2131230725;
            public const int editTextSearch = 2131230825;
            public const int font = 2131230798;
            public const int footer = 2131230728;
            public const int frameLayout1 = 2131230782;
            public const int front = 2131230770;
            public const int go = 2131230826;
            public const int headText = 2131230791;
            public const int header = 2131230731;
            public const int imageView1 = 2131230749;
            public const int imageView2 = 2131230751;
            public const int imageView3 = 2131230753;
            public const int layQaems = 2131230827;
            public const int left = 2131230721;
            public const int len_btn = 2131230828;
            public const int linearLayout1 = 2131230765;
            public const int linearLayout2 = 2131230729;
            public const int linspinner = 2131230829;
            public const int list = 2131230763;
            public const int listView1 = 2131230796;
            public const int listView2 = 2131230790;
            public const int listViewSearch = 2131230747;
            public const int listViewbookmark = 2131230744;
            public const int lstMyBooks = 2131230830;
            public const int none = 2131230722;
            public const int pageText = 2131230793;
            public const int pull_content = 2131230736;
            public const int rel_cel = 2131230831;
            public const int rel_num = 2131230832;
            public const int rel_txt = 2131230833;
            public const int relationItemsListView = 2131230769;
            public const int relation_data_text = 2131230779;
            public const int relation_fixed_num = 2131230772;
            public const int relation_huzb = 2131230780;
            public const int relation_num = 2131230774;
            public const int reveal = 2131230726;
            public const int right = 2131230723;
            public const int scr_relation = 2131230768;
            public const int scrollableContents = 2131230732;
            public const int search = 2131230799;
            public const int searchLayout = 2131230834;
            public const int search_bar = 2131230764;
            public const int search_img = 2131230835;
            public const int search_show = 2131230797;
            public const int search_txt = 2131230836;
            public const int seekBar1 = 2131230752;
            public const int songProgressBar = 2131230837;
            public const int sub_more_titleView = 2131230730;
            public const int tableLayout1 = 2131230727;
            public const int textSizeDialog = 2131230838;
            public const int textView1 = 2131230750;
            public const int textView10 = 2131230839;
            public const int textView163 = 2131230840;
            public const int textView2 = 2131230841;
            public const int textView3 = 2131230842;
            public const int topTitle = 2131230754;
            public const int txt = 2131230843;
            public const int txtSearch = 2131230745;
            public const int txtSearchHead = 2131230794;
            public const int txt_page = 2131230844;
            public const int txt_tabs = 2131230756;
            public const int txt_tabs1 = 2131230758;
            public const int txt_tabs2 = 2131230760;
            public const int txt_tabs3 = 2131230762;
            public const int txt_vr = 2131230845;
            public const int txtcount = 2131230846;
            public const int view_contact_descript = 2131230733;
            public const int view_relation_text = 2131230781;
            public const int vw_relation_bg = 2131230767;
            public const int vw_relation_data = 2131230766;
            public const int web = 2131230735;
            public const int webView1 = 2131230847;

            static Id()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Id()
            {
            }
        }

        public class Layout
        {
            public const int about = 2130903040;
            public const int aboutbook = 2130903041;
            public const int authors = 2130903042;
            public const int book = 2130903043;
            public const int bookmark = 2130903057;
            public const int bookmarks = 2130903044;
            public const int content = 2130903045;
            public const int CustomItemView = 2130903058;
            public const int CustomView = 2130903046;
            public const int font = 2130903047;
            public const int l0_3 = 2130903059;
            public const int layoutSearch = 2130903060;
            public const int list = 2130903048;
            public const int list_item = 2130903049;
            public const int Main = 2130903050;
            public const int mybook = 2130903051;
            public const int mybook_r = 2130903061;
            public const int nass = 2130903052;
            public const int recite = 2130903062;
            public const int Recities = 2130903053;
            public const int res_search = 2130903054;
            public const int search_result = 2130903055;
            public const int setting = 2130903063;
            public const int TextSizeDialog = 2130903064;
            public const int toast = 2130903056;

            static Layout()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Layout()
            {
            }
        }

        public class Menu
        {
            public const int activity_recites = 2131165186;
            public const int menu = 2131165184;
            public const int nassmenu = 2131165185;
            public const int OptionMenu = 2131165187;

            static Menu()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Menu()
            {
            }
        }

        public class String
        {
            public const int Hello = 2131034112;
            public const int about = 2131034114;
            public const int our_net = 2131034113;

            static String()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private String()
            {
            }
        }

        public class Style
        {
            public const int KitKatTheme = 2131099649;
            public const int MyActionBarTheme = 2131099653;
            public const int MyTheme = 2131099652;
            public const int MyTheme_Base = 2131099648;
            public const int MyTheme_NoTitle = 2131099651;
            public const int MyTheme_Splash = 2131099650;

            static Style()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Style()
            {
            }
        }

        public class Styleable
        {
            public const int SwipeListView_swipeActionLeft = 8;
            public const int SwipeListView_swipeActionRight = 9;
            public const int SwipeListView_swipeAnimationTime = 1;
            public const int SwipeListView_swipeBackView = 6;
            public const int SwipeListView_swipeCloseAllItemsWhenMoveList = 4;
            public const int SwipeListView_swipeDrawableChecked = 10;
            public const int SwipeListView_swipeDrawableUnchecked = 11;
            public const int SwipeListView_swipeFrontView = 5;
            public const int SwipeListView_swipeMode = 7;
            public const int SwipeListView_swipeOffsetLeft = 2;
            public const int SwipeListView_swipeOffsetRight = 3;
            public const int SwipeListView_swipeOpenOnLongPress = 0;

            public static int[] SwipeListView = new int[]
            {
                2130771968,
                2130771969,
                2130771970,
                2130771971,
                2130771972,
                2130771973,
                2130771974,
                2130771975,
                2130771976,
                2130771977,
                2130771978,
                2130771979
            };

            static Styleable()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Styleable()
            {
            }
        }
    }
}
