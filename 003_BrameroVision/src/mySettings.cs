using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Bramero.Base.Controls.Support;
using Bramero.Base.Configuration;
using Bramero.Base.Data;
using Bramero.Vision;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Bramero.Base.BaseClass;
using System.Text.RegularExpressions;
using Configure = Bramero.Base.Configuration.Configure;

/// <summary>
/// Zawiera glówne ustawienia (globalne) systemu
/// między innymi:
///  - rodzaj styli
///  - parametry interfejsu WWW
/// </summary>
namespace Bramero.Vision
{
    public static class mySettings
    {
        public const int DEFAULT_GRID_WIDTH = 400;      // Domyslna szerokosc grida
        public const int DEFAULT_GRID_HEIGHT = 300;    // Domyslna wysokosc grida
        public const int DEFAULT_IMPORT_WIDTH = 610;      // Domyslna szerokosc importu
        public const int DEFAULT_IMPORT_HEIGHT = 250;    // Domyslna wysokosc importu
        public const int DEFAULT_FORM_WIDTH = 600;      // Domyslna szerokosc formatki
        public const int DEFAULT_FORM_HEIGHT = 400;    // Domyslna wysokosc formatki
        public const int DEFAULT_FILTER_HEIGHT = 70;     // Defaultowa wysokość filtra


        public enum eAppType
        {
          /// <summary>
          /// Tryb Master (Aplikacja missterska)
          /// </summary>
          MASTER,
          /// <summary>
          /// Tryb Slave (aplikacja satelicka)
          /// </summary>
          SLAVE,
          // Application types the pages test for
          Admins, Work, Desktop, APP_VISION, WEB, STANDARD, mes, WebVision,
          VISION, VisionCenter, BASIC, NORMAL, SaaS, Light, APP, eAdministration,
          AREXBusiness, ActiveDirecotry, Vision, eExtened, FULL, TABPAGE, BRAMERO, Basic,
          ADMINISTRATION, Application, ADMIN, Standard, WebApp, DEMO, CLIENT, UserApplication, Production
        }

        public enum eCustomerReseller
        {
           OTHER = 0,
           /// <summary>
           /// The explicit numbers fix each member's integer value, whatever order the members are
           /// listed in.
           /// </summary>
           Pelmetra = 1,
           one, None, E2k, CUSTOMER, DXFIL, Null, NONE, RESELLER, Bramero
        }
        #region zmienne i ustawienia
        
        #region Settings Names
        public static string WC_APPCODE = "APPCODE";      // Nazwa konfiguracji  - kod aplikacji
        public static string WC_APPMODE = "APPTYPE";      // Nazwa konfiguracji  - typ aplikacji

        /// <summary>
        /// These key names are built from the APPCODE property while the static fields are set up,
        /// in the order they are written. WC_APPCODE sits above this line, so it is already set
        /// when APPCODE reads the configuration. Moving it below would make the lookup run with a
        /// null key. Each name carries the application code as a prefix, so "X" gives "X_VMENU".
        /// </summary>
        public static string WC_MENU_VERTICAL_KEY = APPCODE + "_VMENU";  // kod menu
        public static string WC_MENU_HORIZONTAL_KEY = APPCODE + "_HMENU";  // kod menu
        public static string WC_SCHEMA_KEY = APPCODE + "_SCHEMA";  // kod schematu
        public static string WC_REQUIREBGC = APPCODE + "_CREQUIREBGC";  // Nazwa konfiguracji kolor obowiazkowe
        public static string WC_READONLYBGC = APPCODE + "_CREADONLYBGC";  // Nazwa konfiguracji kolor tylko odczyt
        public static string WC_RPTPath = APPCODE + "_RPTPath";  // Sciezka do raportow
        public static string WC_DEBUGMODE = APPCODE + "_DEBUG"; // Tryb pracy (debug - on/off)
        public static string WC_CUSTOMHEADER = APPCODE + "_CUSTOMHEADER"; // Tryb wyświetlania nagłówka
        public static string WC_TITLE = APPCODE + "_WEB_TITLE"; // tytuł 
        public static string WC_VALID_TYPE = APPCODE + "_VALID_TYPE"; // sposób walidacji
        public static string WC_VERSIONINFO_TYPE = APPCODE + "_VIT"; // Rodzaj wyświetlanych informacji o wersji
        public static string WC_VERSIONINFO_CUSTOM = APPCODE + "_VIC"; // Wyświetlana nazwa firmy
        public static string WC_ONLY_IE = APPCODE + "_OIE"; // Ograniczenie przegladarki
        public static string WC_ALLOW_SQL_PAGING = APPCODE + "_ASQLP"; // włączenie stronnicowania w SQL
        public static string WC_ADMINLANG = APPCODE + "_ALANG"; // Slownik administracyjny
        public static string WC_AUTOLOGIN = APPCODE + "_DAL"; // Automatyczne logowanie w trybie debug
        public static string WC_AUTOPASS = APPCODE + "_DAP"; // Automatyczne logowanie w trybie debug
        public static string WC_HEADER_TEXT = APPCODE + "_HEADER_TEXT";  // nagłowek
        public static string WC_HEADER_MENU_BG = APPCODE + "_HEADER_MENU_BG";  // kolor nagłówka
        public static string WC_HEADER_BG = APPCODE + "_HEADER_BG";  // kolor nagłówka
        public static string WC_SESSION_INFO = APPCODE + "_SESSION_INFO";  // wyswietlanie informacji o tokenizerze
        public static string WC_SERVER_INFO = APPCODE + "_SERVER_INFO";  // wyswietlanie informacji o serwerze
        public static string WC_DEFAULTINFO = APPCODE + "_DEFAULTINFO";  // wyswietlanie informacji o systemie
        public static string WC_NOLOGININFO = APPCODE + "_NOLOGININFO";  // wyswietlanie informacji o systemie bez zalogowania
        public static string WC_ADMINID = APPCODE + "_ADMINID";  // Id globalnego administratora
        public static string WC_BANERSHOW = APPCODE + "_BANER";  // Wyswietlanie zwyklego banera
        public static string WC_BANERQUERY = APPCODE + "_BANERSQL";  // Zapytanie SQL dla zwyklego banera
        public static string WC_PASSEXPIREDBY = APPCODE + "_PASSEXPIREDBY";  // Czas waznosci hasla w dniach
        public static string WC_FORCE_RSTATUS_BYSA = APPCODE + "_FORCE_RSTATUS_BYSA"; // Wymuszanie statusu na rekordzie przez użytkownia SA
        public static string WC_HTTPCOMPRESS = APPCODE + "_HTTPCOMPRESS"; // Kompresja danych HTTP
        public static string WC_ADVUSERMANAGE = APPCODE + "_ADVUSERMANAGE"; // Zaawansowane zarządzanie uprawnieniami
        public static string WC_CHECKPOPUPRIGHT = APPCODE + "_CHECKPOPUPRIGHT"; // Sprawdzanie czy pokazać przycisk popup (dodać lub usunąć do poziomu)
        public static string WC_IDINST = APPCODE + "_IDINST"; // instancja
        public static string WC_AC = APPCODE + "_AC"; // kod ściezki

        public static string WC_SKIN_MODE = APPCODE + "_SKIN_MODE"; // Rodzaj trybu obsługi skina
        /// <summary>
        /// Unlike most key names, this one and the two below carry no application code prefix. They
        /// are shared by every application code that reads the same settings table.
        /// </summary>
        public static string WC_COMPRESS_JS = "COMPRESS_JS"; // Kompresja plików js

        public static string WC_MULTIPLE_WIN = "MULTIPLE_WIN";
        public static string WC_JQUERY_TIP = "JQUERY_TIP";
        public static string WC_TRUSTIP = APPCODE + "_TRUSTIP";
        public static string WC_TRUSTBROWSER = APPCODE + "_TRUSTBROWSER";
        public static string WC_SAVEHISTORY = APPCODE + "_SAVEHISTORY";
        public static string WC_HMENU_ALIGNL = APPCODE + "_HMENU_ALIGNL";
        public static string WC_SUPPORT_EMAIL = APPCODE + "_SUPPORT_EMAIL";

        #endregion  // Settings Names

        /// <summary>
        /// Flaga wskazuj¹ca niekoniecznoœæ odczytania z WebConfiga
        /// </summary>
        public static bool RequestRead = true;
        /// <summary>
        /// Prywatna zmienna przechowuje liter¹ z koduj¹c¹ application code z WEB CONFIG
        /// </summary>
        static private string pAPPCODE = "";
        private static eAppType pAPPMODE = eAppType.MASTER;
        /// <summary>
        /// Prywatna zmienna przechowuje informację o rodzaju schematu jak¹ mamy zastosowaæ do WWW
        /// </summary>
        static private ARxStyleSchema pSCHEMA = default(ARxStyleSchema);
        /// <summary>
        /// Prywatna zmienna przechowuje klucz pod którym trzymamy informację o menu g³ównym
        /// </summary>
        static private string pVMenu = "";
        /// <summary>
        /// Prywatna zmienna przechowuje klucz pod którym trzymamy informację o menu górnym (poziomym)
        /// </summary>
        static private string pHMenu = "";
        /// <summary>
        /// Prywatna zmienna przechowuje kolor podswietlanego tla dla obszaru gdzie nie mozna dokonywac modyfikacji wpisu
        /// </summary>
        static private string pReadOnlyBackgroungColor = "";
        /// <summary>
        /// Prywatna zmienna przechowuje kolor podswietlanego tla dla obszaru obowiazkowego dla wprowadzenia informacji
        /// </summary>
        static private string pRequireBackgroungColor = "";

        static private bool pOnlyIE = true;
        static private int pVersionInfoType = 1;
        static private string pVersionInfoCustom = "";
        static private string pDebugAutoLogin = "";
        static private string pDebugAutoPass = "";
        static private string pRPTPath = "";
        static private string pAdminLang = "";
        static private string pTitle = "";
        static private Configure.eValidatortype pValidType;           // Sposób widatacji pól
        static private bool pAllowSQLPaging = false;
        static private int pIsDebugMode = 0;
        static private string pHeaderText = "";
        static private string pHeaderMenuBackground = "";
        static private string pHeaderBackground = "";
        static private bool pSESSION_INFO = false;
        static private bool pSERVER_INFO = false;
        static private string pDEFAULTINFO = "";
        static private string pNOLOGININFO = "";
        static private bool pBanerShow = false;
        static private string pBanerQuery = "";
        static private string pADMINID = "";
        static private int pPassExpiredBy = 0;
        static private bool pForceRSTATUSBySA = false;
        static private bool pHTTPCompress = false;
        static private bool pADVUserManage = false;
        static private bool pCHECKPOPUPRIGHT = false;
        static private int pSKIN_MODE = 0;
        static private bool pCOMPRESS_JS = true;

        static private string pINSTID = "";
        static private bool pMULTIPLE_WIN = false;
        static private bool pJQUERY_TIP = false;
        static private bool pTRUSTIP = false;
        static private bool pTRUSTBROWSER = false;
        static private bool pSAVEHISTORY = false;
        static private bool pHMENU_ALIGNL = false;
        static private string pSUPPORT_EMAIL = "";

        static private Hashtable pMsg = new System.Collections.Hashtable();   // Hashtable dla asocjacji jêzyk + objid na podstawie obiektu short
        static private readonly object pMsgLock = new object();
        #endregion

        #region Formularze
        /// <summary>
        /// The FID in the query string names the form that the password-change redirect opens.
        /// </summary>
        public static string PASSREDIRECTURL = "Tabs.aspx?MID=&TAB=&FID=SYS_CHANGEPASS";
        #endregion

        #region Kolory
        public static string COLORERROR = "#FF0000";
        public static string COLOROK = "#008000";
        #endregion

        #region Schemat Bazy DANYCH
        public static string DBName = "";
        #endregion

        #region Metody

        /// <summary>
        /// Zwraca typ aplikacji (Master/Slave)
        /// </summary>
        public static eAppType APP_TYPE
        {
            get
            {
                return APPMODE;
            }
        }

        /// <summary>
        /// Zwraca kod instancji (kod aplikacji)
        /// </summary>
        public static string APPCODE
        {
            get
            {
                // Jeżeli jest zaciągana informacja z web config
                if (pAPPCODE == null || pAPPCODE == "")
                {
                    // To wyciągam i zapamiętuje
                    pAPPCODE = System.Configuration.ConfigurationManager.AppSettings[WC_APPCODE];
                }
                return pAPPCODE;
            }
        }

        /// <summary>
        /// Zwraca tryb skórki dla strony
        /// </summary>
        public static int SKIN_MODE
        {
            get
            {
                // Read loads every setting at once and then clears RequestRead. Setting
                // RequestRead back to true makes the next getter reload everything and also drops
                // the message cache.
                if (RequestRead)
                { Read(); }
                return pSKIN_MODE;
            }
        }


        /// <summary>
        /// Zwraca typ aplikacji (Master/Slave)
        /// </summary>
        public static eAppType APPMODE
        {
            get
            {
                // To wyciągam i zapamiętuje
                pAPPMODE = (eAppType)Enum.Parse(typeof(eAppType), System.Configuration.ConfigurationManager.AppSettings[WC_APPMODE], true);
                return pAPPMODE;
            }
        }

        /// <summary>
        /// Zwraca informacje kodzie menu pionowego w systemie
        /// </summary>
        public static String MENU_VERTICAL_KEY
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pVMenu;
            }
        }

        /// <summary>
        /// Zwraca informacje kodzie menu poziomego w systemie
        /// </summary>
        public static String MENU_HORIZONTAL_KEY
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pHMenu;
            }
        }

        /// <summary>
        /// Zwraca informacje o schemacie styli w systemie
        /// </summary>
        public static ARxStyleSchema SCHEMA
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pSCHEMA;
            }
            set
            {
            }
        }

        /// <summary>
        /// Zwraca informacje kodzie sposób walidacji pół w systemie
        /// </summary>
        public static Configure.eValidatortype VALID_TYPE
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pValidType;
            }
        }

        /// <summary>
        /// Zwraca informacje czy włączone jest stronnicowanie w SQL
        /// </summary>
        public static Boolean AllowSQLPaging
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pAllowSQLPaging;
            }
        }
        /// <summary>
        /// Zwraca informacje o kolorze podświetlenia pól tylko do odczytu
        /// </summary>
        public static String ReadOnlyBackgroungColor
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pReadOnlyBackgroungColor;
            }
        }

        /// <summary>
        /// Zwraca informacje o kolorze podświetlenia pól wymaganych
        /// </summary>
        public static String RequireBackgroungColor
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pRequireBackgroungColor;
            }
        }

        /// <summary>
        /// Zwraca informacje o trybie debug pracuje system czy nie
        /// </summary>
        public static int IsDebugMode
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pIsDebugMode;
            }
        }

        /// <summary>
        /// Zwraca informacje czy aplikacja może działać tylko w przeglądarce IE
        /// </summary>
        public static Boolean OnlyIE
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pOnlyIE;
            }
        }

        /// <summary>
        /// Zwraca informacje o rodzaju danych w informacji o wersji
        /// </summary>
        public static int VersionInfoType
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pVersionInfoType;
            }
        }

        /// <summary>
        /// Zwraca informacje o wprowadzonej nazwie klienta
        /// </summary>
        public static String VersionInfoCustom
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pVersionInfoCustom;
            }
        }

        /// <summary>
        /// Zwraca informacje o wprowadzonej nazwie loginu dla debug
        /// </summary>
        public static String DebugAutoLogin
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pDebugAutoLogin;
            }
        }

        /// <summary>
        /// Zwraca informacje o wprowadzonym haśle dla debug
        /// </summary>
        public static String DebugAutoPass
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pDebugAutoPass;
            }
        }

        /// <summary>
        /// Zwraca informacje o ścieżce do raportów
        /// </summary>
        public static String RPTPath
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pRPTPath;
            }
        }

        /// <summary>
        /// Zwraca informacje o języku podstawaowym administracji systemu
        /// </summary>
        public static String AdminLang
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pAdminLang;
            }
        }

        /// <summary>
        /// Zwraca informacje o ustawieniu statusu customowego dla wyświetlania w nagłowku
        /// </summary>
        public static int CustomHeader
        { 
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Zwraca kod odsprzedawcy systemu
        /// </summary>
        public static eCustomerReseller CUSTOMER_RESELLER
        {
            get
            {
                return eCustomerReseller.OTHER;
            }
        }

        /// <summary>
        /// Zwraca informacje o customowym tytule systemu
        /// </summary>
        public static string Title
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pTitle;
            }
        }
        /// <summary>
        /// Zwraca informacje o tytule nagłowka w systemie
        /// </summary>
        public static string HeaderText
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pHeaderText;
            }
        }

        /// <summary>
        /// Zwraca informacje o kolorze tła menu w nagłówku
        /// </summary>
        public static string HeaderMenuBackground
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pHeaderMenuBackground;
            }
        }

        /// <summary>
        /// Zwraca informacje o kolorze tła nagłówka
        /// </summary>
        public static string HeaderBackground
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pHeaderBackground;
            }
        }

        /// <summary>
        /// Zwraca informacje czy system ma pokazywać informacje o tokenizerze
        /// </summary>
        public static bool SESSION_INFO
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pSESSION_INFO;
            }
        }

        /// <summary>
        /// Zwraca informacje czy system ma pokazywać informacje o serwerze
        /// </summary>
        public static bool SERVER_INFO
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pSERVER_INFO;
            }
        }

        /// <summary>
        /// Zwraca informacje czy system ma pokazywać informacje o systemie
        /// </summary>
        public static String DEFAULTINFO
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pDEFAULTINFO;
            }
        }
        /// <summary>
        /// Zwraca informacje czy system ma pokazywać informacje o systemie bez zalogowania
        /// </summary>
        public static String NOLOGININFO
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pNOLOGININFO;
            }
        }

        /// <summary>
        /// Zwraca informacje czy system powinien pokazywać zwykły baner
        /// </summary>
        public static bool BanerShow
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pBanerShow;
            }
        }

        /// <summary>
        /// Zwraca informacje zapytanie SQL dla zwykły banera
        /// </summary>
        public static String BanerQuery
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pBanerQuery;
            }
        }

        /// <summary>
        /// Zwraca informacje o identyfikatorze administratora
        /// </summary>
        public static String AdminGroupID
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pADMINID;
            }
        }

        /// <summary>
        /// Zwraca informacje o czasie ważności hasła w dniach
        /// </summary>
        public static int PassExpiredBy
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pPassExpiredBy;
            }
        }

        /// <summary>
        /// Zwraca informacje czy system wymusza status rekordu przez SA
        /// </summary>
        public static bool ForceRSTATUSBySA
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pForceRSTATUSBySA;
            }
        }
        
        /// <summary>
        /// Zwraca informacje czy system powinien kompresować dane wysyłane do przeglądarki
        /// </summary>
        public static bool HTTPCompress
        {
            // There is no Read call here. The value is whatever the last Read left, or false if
            // Read has not run yet.
            get
            {
                return pHTTPCompress;
            }
        }

        /// <summary>
        /// Zwraca informacje czy system powinien używać zaawansowanego zarządzania uprawnieniami
        /// </summary>
        public static bool ADVUserManage
        {
            get
            {
                return pADVUserManage;
            }
        }

        /// <summary>
        /// Zwraca informacje czy system powinien pokazywac popup
        /// </summary>
        public static bool CheckPopupRight
        {
            get
            {
                return pCHECKPOPUPRIGHT;
            }
        }

        /// <summary>
        /// Zwraca informacje czy system powinien kompresować pliki js
        /// </summary>
        public static bool COMPRESS_JS
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pCOMPRESS_JS;
            }
        }

        /// <summary>
        /// Zwraca identyfikator instancji
        /// </summary>
        public static String INSTID
        {
            get
            {
                // Jeżeli jest zaciągana informacja z web config
                if (pINSTID == null || pINSTID == "")
                {
                    // To wyciągam i zapamiętuje
                    pINSTID = System.Configuration.ConfigurationManager.AppSettings[WC_IDINST];
                }
                return pINSTID;
            }
        }

        /// <summary>
        /// Zwraca informacje o adresie email do wsparcia systemu
        /// </summary>
        public static string SUPPORT_EMAIL
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pSUPPORT_EMAIL;
            }
        }

        /// <summary>
        /// Zwraca informacje czy system powinien wyświetlać formatki jako nowe okna
        /// </summary>
        public static bool MULTIPLE_WIN
        {
            get
            {
                return pMULTIPLE_WIN;
            }
        }

        /// <summary>
        /// Zwraca informacje czy system powinien używać jQuery do obsługi tooltip
        /// </summary>
        public static bool JQUERY_TIP
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pJQUERY_TIP;
            }
        }

        /// <summary>
        /// Zwraca informacje czy system powinien używać prosty tip
        /// </summary>
        public static bool TRUSTIP
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pTRUSTIP;
            }
        }

        /// <summary>
        /// Zwraca informacje czy system ma ignorować przegladarkę
        /// </summary>
        public static bool TRUSTBROWSER
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pTRUSTBROWSER;
            }
        }

        /// <summary>
        /// Zwraca informacje czy system ma zapamiętywać otwarte formatki
        /// </summary>
        public static bool SAVEHISTORY
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pSAVEHISTORY;
            }
        }

        /// <summary>
        /// Zwraca informacje czy system powinien ustawiac menu horyzontalne do lewej
        /// </summary>
        public static bool HMENU_ALIGNL
        {
            get
            {
                if (RequestRead)
                { Read(); }

                return pHMENU_ALIGNL;
            }
        }

        /// <summary>
        /// Zwraca customowy komunikat podany przez użytkownika 
        /// </summary>
        /// <param name="_LangID">String - Identyfikator języka</param>
        /// <param name="_ObjectID">eMsg - Idektyfikator obiektu (komunikatu)</param>
        /// <returns></returns>
        public static string GetMsg(string _LangID, string _ObjectID)
        {
            // Messages are cached in two levels, first by language and then by message id. A
            // language met for the first time gets a new inner table, which is stored in pMsg only
            // after the first database lookup.
            Hashtable tmpMsg;
            string tmp = null;
            lock (pMsgLock)
            {
            if (pMsg[_LangID] != null)
            {
                tmpMsg = (Hashtable)pMsg[_LangID];
            }
            else
            {
                tmpMsg = new Hashtable();
            }
            if (tmpMsg[_ObjectID] == null)
            {
                // Only a cache miss reaches the database. The result is kept until Read replaces
                // pMsg.
                tmp = dtVS_LangMsgs.DB_GetCustomMsg(_LangID, _ObjectID);
                tmpMsg[_ObjectID] = tmp;
                pMsg[_LangID] = tmpMsg;
            }
            else
            {
                tmp = tmpMsg[_ObjectID].ToString();
            }
            }
            return tmp;
        }

        /// <summary>
        /// Odczyt parametrów systemu z bazy danych
        /// </summary>
        private static void Read()
        {
            // Replacing the cache here means a settings reload also forces the localized messages
            // to be fetched again.
            pMsg = new Hashtable();
            #region Odczyt ustawien
            pVMenu = dtSYSettings.GetValue(WC_MENU_VERTICAL_KEY, "");
            pHMenu = dtSYSettings.GetValue(WC_MENU_HORIZONTAL_KEY, "");
            try
            {
                // If the stored schema name does not parse as an ARxStyleSchema member, DEFAULT is
                // used and nothing is thrown.
                pSCHEMA = (ARxStyleSchema)Enum.Parse(typeof(ARxStyleSchema), dtSYSettings.GetValue(WC_SCHEMA_KEY, ARxStyleSchema.DEFAULT.ToString()));
            }
            catch
            {
                pSCHEMA = ARxStyleSchema.DEFAULT;
            }

            pTitle = dtSYSettings.GetValue(WC_TITLE, "Vision", "VISION");

            try
            {
                // The same fallback rule applies to the validator type: an unparsable value gives
                // Customvalidator.
                pValidType = (Configure.eValidatortype)Enum.Parse(typeof(Configure.eValidatortype), dtSYSettings.GetValue(WC_VALID_TYPE, Configure.eValidatortype.Customvalidator.ToString()));
            }
            catch (Exception)
            {
                pValidType = Configure.eValidatortype.Customvalidator;
            }
            // This flag is true only for the exact text "1". Any other stored value, such as
            // "true" or "yes", gives false.
            pAllowSQLPaging = dtSYSettings.GetValue(WC_ALLOW_SQL_PAGING, "0") == "1";
            pReadOnlyBackgroungColor = dtSYSettings.GetValue(WC_READONLYBGC, "#DEDFDE");
            pRequireBackgroungColor = dtSYSettings.GetValue(WC_REQUIREBGC, "#B5C7D6");
            // int.Parse throws on a non-numeric stored value. An exception here leaves RequestRead
            // true, so the next getter tries the whole Read again.
            pIsDebugMode = int.Parse(dtSYSettings.GetValue(WC_DEBUGMODE, "0"));

            pOnlyIE = dtSYSettings.GetValue(WC_ONLY_IE, "1") == "1" ? true : false;
            pVersionInfoType = int.Parse(dtSYSettings.GetValue(WC_VERSIONINFO_TYPE, "1"));
            pVersionInfoCustom = dtSYSettings.GetValue(WC_VERSIONINFO_CUSTOM, "");
            pDebugAutoLogin = dtSYSettings.GetValue(WC_AUTOLOGIN, "");
            pDebugAutoPass = dtSYSettings.GetValue(WC_AUTOPASS, "");
            pRPTPath = dtSYSettings.GetValue(WC_RPTPath, "");
            pAdminLang = dtSYSettings.GetValue(WC_ADMINLANG, "PL");
            // HeaderConfigure's values for the menu layout, where it saved them
            pHeaderText = dtSYSettings.GetValue("HEADER_TEXT" + pHMenu + pVMenu, dtSYSettings.GetValue(WC_HEADER_TEXT, "VISION"));
            pHeaderMenuBackground = dtSYSettings.GetValue("HEADER_MENU_BG" + pHMenu + pVMenu, dtSYSettings.GetValue(WC_HEADER_MENU_BG, ""));
            pHeaderBackground = dtSYSettings.GetValue("HEADER_BG" + pHMenu + pVMenu, dtSYSettings.GetValue(WC_HEADER_BG, ""));
            pSERVER_INFO = dtSYSettings.GetValue(WC_SERVER_INFO, "1") == "1" ? true : false;
            pSESSION_INFO = dtSYSettings.GetValue(WC_SESSION_INFO, "1") == "1" ? true : false;
            pDEFAULTINFO = dtSYSettings.GetValue(WC_DEFAULTINFO, "");
            pNOLOGININFO = dtSYSettings.GetValue(WC_NOLOGININFO, "");
            pADMINID = dtSYSettings.GetValue(WC_ADMINID, "SA");
            pBanerQuery = dtSYSettings.GetValue(WC_BANERQUERY, "");
            pBanerShow = dtSYSettings.GetValue(WC_BANERSHOW, "0") == "1" ? true : false;
            pPassExpiredBy = int.Parse(dtSYSettings.GetValue(WC_PASSEXPIREDBY,"0"));
            // These four flags use the opposite test: anything except the exact text "0" counts as
            // true. For example, "yes" enables ForceRSTATUSBySA, while the same "yes" disables
            // OnlyIE above.
            pForceRSTATUSBySA = dtSYSettings.GetValue(WC_FORCE_RSTATUS_BYSA, "0") == "0" ? false : true;
            pHTTPCompress = dtSYSettings.GetValue(WC_HTTPCOMPRESS, "0") == "0" ? false : true;
            pADVUserManage = dtSYSettings.GetValue(WC_ADVUSERMANAGE, "0") == "0" ? false : true;
            pCHECKPOPUPRIGHT = dtSYSettings.GetValue(WC_CHECKPOPUPRIGHT, "0") == "0" ? false : true;
            pSKIN_MODE = int.Parse(dtSYSettings.GetValue(WC_SKIN_MODE, "0"));
            // Unlike its neighbours, this flag defaults to "1", so it is on when the setting is
            // absent.
            pCOMPRESS_JS = dtSYSettings.GetValue(WC_COMPRESS_JS, "1") == "1" ? true : false;
            pMULTIPLE_WIN = dtSYSettings.GetValue(WC_MULTIPLE_WIN, "0") == "1" ? true : false;
            pJQUERY_TIP = dtSYSettings.GetValue(WC_JQUERY_TIP, "0") == "1" ? true : false;
            pTRUSTIP = dtSYSettings.GetValue(WC_TRUSTIP, "0") == "1" ? true : false;
            pTRUSTBROWSER = dtSYSettings.GetValue(WC_TRUSTBROWSER, "0") == "1" ? true : false;
            pSAVEHISTORY = dtSYSettings.GetValue(WC_SAVEHISTORY, "0") == "1" ? true : false;
            pHMENU_ALIGNL = dtSYSettings.GetValue(WC_HMENU_ALIGNL, "0") == "1" ? true : false;
            pSUPPORT_EMAIL = dtSYSettings.GetValue(WC_SUPPORT_EMAIL, "support@helpdesk.example");


            // The loaded values are copied into AppConstans and Configure. Code that reads those
            // types sees the new values only after a Read has run.
            AppConstans.FORCERSTATUSBYSA = pForceRSTATUSBySA;
            AppConstans.APPCODE = APPCODE;
            Configure.AdvancedUserControl = mySettings.pADVUserManage;

            // RequestRead is cleared last, so a Read that fails part-way is repeated on the next
            // property access.
            RequestRead = false;
            #endregion
        }

        #region Proprerties

        /// <summary>
        /// Zwraca szerokosc paddingu w NAVDatagridzie
        /// </summary>
        public static int CellPadding
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Zwraca szerokosc spacingu w NAVDatagridzie
        /// </summary>
        public static int CellSpacing
        {
            get
            {
                return 0;
            }
        }

        #endregion

        /// <summary>
        /// Przetwarza wstepnie SQL
        /// </summary>
        /// <param name="s">Tekst pobrany z bazy danych</param>
        /// <returns></returns>
        public static String prepare(String s)
        {
            string[] innerKeys = new string[] { "SELECT","UPDATE","INSERT","INTO","DELETE","FROM","VALUES","WHERE","TOP","SET","ORDER","BY","IF",
                                   "EXEC","EXE","DECLARE","FOR","CASE","WHEN","END","ELSE","IS","NULL","THEN","AND","OR","BEGIN","OUTPUT","OUT","OVER","WITH","NOLOCK",
                                   "DECLARE","CURSOR","AS","@@[A-Z][0-9]"
                                 };
            string[] funcKeys = new string[] { "GETDATE", "AVG", "SUM", "MIN", "MAX", "NEWID", "COUNT", "CONVERT", "SUBSTRING", "ROW_NUMBER", "@@[A-Z][0-9]" };
            // Leading whitespace on each line becomes a single &nbsp; before anything else runs.
            // Because of the Multiline option, a blank line's line break is counted as whitespace
            // too and is replaced along with it.
            Regex r = new Regex(@"^\s+", RegexOptions.Multiline);
            s = r.Replace(s, "&nbsp;");
            r = new Regex(@"--.*?$\s*|/\*.*?\*/", RegexOptions.Multiline);
            MatchCollection hits = r.Matches(s);
            foreach (Match hit in hits)
            {
                if (hit.Length > 0)
                {
                    // String.Replace wraps every occurrence of the matched text, not only the
                    // match found at this position.
                    s = s.Replace(hit.Value, "<span style=\"color:#55BF00;\">" + hit.Value + "</span>");
                }
            }
            // Line ends become "<br />" only after comments are wrapped. This is why a keyword
            // followed by "<" is also looked for in the loop below.
            s = s.Replace("\r\n", "<br />");


            for (int i = 0; i < innerKeys.Length; i++)
            {
                // The replacement writes the keyword as listed, so matched text comes out in upper
                // case. For example, " from " becomes " <span ...>FROM</span> ". The optional
                // leading whitespace also allows a match at the start of the text or directly
                // after another character.
                r = new Regex(@"[\s]?" + innerKeys[i] + @"[\s]", RegexOptions.IgnoreCase);
                s = r.Replace(s, " <span style=\"color:Blue;\">" + innerKeys[i] + @"</span> ");
                r = new Regex(@"[\s]" + innerKeys[i] + @"[\s]", RegexOptions.IgnoreCase);
                s = r.Replace(s, " <span style=\"color:Blue;\">" + innerKeys[i] + @"</span> ");
                // These patterns cover keywords next to commas and brackets. For example, "(NULL)"
                // becomes "(<span ...>NULL</span>)".
                r = new Regex(@"[\,]" + innerKeys[i] + @"[\(]", RegexOptions.IgnoreCase);
                s = r.Replace(s, " <span style=\"color:Blue;\">" + innerKeys[i] + @"</span> ");
                r = new Regex(@"[\(]" + innerKeys[i] + @"[\)]", RegexOptions.IgnoreCase);
                s = r.Replace(s, "(<span style=\"color:Blue;\">" + innerKeys[i] + @"</span>)");
                r = new Regex(@"[\(]" + innerKeys[i] + @"[\(]", RegexOptions.IgnoreCase);
                s = r.Replace(s, "(<span style=\"color:Blue;\">" + innerKeys[i] + @"</span>(");

                r = new Regex(@"[\s]" + innerKeys[i] + @"[\(]", RegexOptions.IgnoreCase);
                s = r.Replace(s, " <span style=\"color:Blue;\">" + innerKeys[i] + @"</span>(");
                r = new Regex(@"[\s]" + innerKeys[i] + @"[\,]", RegexOptions.IgnoreCase);
                s = r.Replace(s, " <span style=\"color:Blue;\">" + innerKeys[i] + @"</span>,");
                r = new Regex(@"[\s]" + innerKeys[i] + @"[\<]", RegexOptions.IgnoreCase);
                s = r.Replace(s, " <span style=\"color:Blue;\">" + innerKeys[i] + @"</span><");
            }
            for (int i = 0; i < funcKeys.Length; i++)
            {
                // Function names are matched only when an opening bracket follows, with any
                // whitespace allowed between them. For example, "count (" becomes "<span
                // ...>COUNT</span>(".
                r = new Regex(@"[\s]?" + funcKeys[i] + @"[\s]*[\(]", RegexOptions.IgnoreCase);
                s = r.Replace(s, " <span style=\"color:#FF00FF;\">" + funcKeys[i] + @"</span>(");
                r = new Regex(@"[\s]" + funcKeys[i] + @"[\(]", RegexOptions.IgnoreCase);
                s = r.Replace(s, " <span style=\"color:#FF00FF;\">" + funcKeys[i] + @"</span>(");
            }

            return s;
        }

        /// <summary>
        /// Zwraca nazwę pola do wyświetlania dla użytkownika
        /// </summary>
        /// <param name="v">Indetyfikator pola formatki</param>
        /// <param name="Session">Obiekt sesji</param>
        /// <returns>Wartośc</returns>
        public static String GetValueFromObjects(string v, HttpSessionState Session, string wName)
        {
            string function = "";
            // v is expected in the form "#FORM.FIELD#". The hashes are removed and the text is
            // split on the first part. Without a dot, fD[1] throws.
            string field = v.Replace("#","");
            String[] fD = field.Split('.');
            string formName = fD[0];
            string fieldName = fD[1];
            // The form object is looked up in the session under wName followed by the form name.
            // If it is missing, an empty string is returned.
            myObject tmpObj = (myObject)Session[wName + formName];
            if (tmpObj != null)
            {
                object o = tmpObj.getValue(fieldName);
                // A null field value is returned as an empty string.
                if (o == null)
                {
                    function = "";
                }
                else
                {
                    function = o.ToString();
                }
            }
            tmpObj = null;
            return function;
        }

        /// <summary>
        /// Zwraca identyfikator w DOMie jako komponent myDropDownLits ci inny
        /// </summary>
        /// <param name="v">Indetyfikator formatki.Identyfikator pola formatki</param>
        /// <param name="Session">Obiekt sesji</param>
        /// <returns>Kod DOM</returns>
        public static String GetClientIDFromObjects(string vFormIDWithWN, string vFieldID, HttpSessionState Session)
        {
            string function = "";
            // Here the session key is passed in whole, already combined with the window name. A
            // missing form or field gives an empty string.
            myObject tmpObj = (myObject)Session[vFormIDWithWN];
            if (tmpObj != null)
            {
                dtVS_FormFields field = null;
                field = tmpObj.getField(vFieldID);
                if (field != null)
                {
                    object o = field.ClientID;
                    if (o == null)
                    {
                        function = "";
                    }
                    else
                    {
                        function = o.ToString();
                    }
                }
            }
            tmpObj = null;
            return function;
        }

        /// <summary>
        /// Zwraca nazwę pola w obiekcie myObject
        /// </summary>
        /// <param name="v">Indetyfikator formatki.Identyfikator pola formatki</param>
        /// <param name="Session">Obiekt sesji</param>
        /// <returns></returns>
        public static String GetFieldNameFromObjects(string vFormIDWithWN, string vFieldID, HttpSessionState Session)
        {
            string function = "";
            myObject tmpObj = (myObject)Session[vFormIDWithWN];
            if (tmpObj != null)
            {
                // getField2 is used here, and its result is read without a null check.
                object o = tmpObj.getField2(vFieldID).F_FieldName;
                if (o == null)
                {
                    function = "";
                }
                else
                {
                    function = o.ToString();
                }
            }
            tmpObj = null;
            return function;
        }
        /// <summary>
        /// Zwraca obiekt definicji pola formatki
        /// </summary>
        /// <param name="v">Indetyfikator formatki.Identyfikator pola formatki</param>
        /// <param name="Session">Obiekt sesji</param>
        /// <returns></returns>
        public static dtVS_FormFields GetmyObject(string vFormIDWithWN, string vFieldID, HttpSessionState Session)
        {
            // There is no null check on the session object, so a missing form throws instead of
            // returning null.
            return ((myObject)Session[vFormIDWithWN]).getField(vFieldID);
        }

        /// <summary>
        /// Testuje połaczenie z bazą danych i przeczywa obiekt bazy danych
        /// </summary>
        /// <returns>true jeżeli połączenie się powiodło</returns>
        static public bool ConnectionOK()
        {
            try
            {
                // Besides testing the connection, a successful open also sets DBName to the
                // connected database name. Any failure, including a bad connection string, returns
                // false and leaves DBName unchanged.
                SqlConnection con = new SqlConnection();
                con.ConnectionString = Configure.ConnectionStringMSSQL;
                con.Open();
                DBName = con.Database;
                con.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Zwraca komunikat systemowy wskazany w zmiennej _ObjectID
        /// </summary>
        /// <param name="user">Wskazanie na obiekt zalogowanego użytkownika</param>
        /// <param name="_ObjectID">Wskazanie na kod komunikatu</param>
        /// <returns></returns>
        public static string GetCustomMsg(object user, dtVS_LangMsgs.eMsg _ObjectID)
        {
            if (user == null)
            {
                // Without a user, the message is fetched with an empty language id and skips the
                // cache. With a user, it goes through GetMsg using the user's LangID.
                return dtVS_LangMsgs.DB_GetCustomMsg("", _ObjectID);
            }
            return GetMsg(((LoginUser)user).LangID, _ObjectID.ToString());
        }

        /// <summary>
        /// Zwraca komunikat systemowy wskazany w zmiennej _ObjectID
        /// </summary>
        /// <param name="user">Wskazanie na obiekt zalogowanego użytkownika</param>
        /// <param name="_ObjectID">Wskazanie na kod komunikatu</param>
        /// <returns></returns>
        public static string GetAdminMsg(object user, dtVS_LangMsgsAdmin.eMsg _ObjectID)
        {
            // The user argument is not used. Admin messages always use the AdminLang setting,
            // which may trigger a settings Read.
            return dtVS_LangMsgsAdmin.DB_GetCustomMsg(mySettings.AdminLang, _ObjectID, "");
        }

        /// <summary>
        /// Zwraca komunikat systemowy wskazany w zmiennej _ObjectID
        /// </summary>
        /// <param name="user">Wskazanie na obiekt zalogowanego użytkownika</param>
        /// <param name="_ObjectID">Wskazanie na kod komunikatu</param>
        /// <returns></returns>
        public static string GetAdminMsg(object user, dtVS_LangMsgsAdmin.eMsg _ObjectID, string Default)
        {
            string tmp = "";
            tmp = dtVS_LangMsgsAdmin.DB_GetCustomMsg(mySettings.AdminLang, _ObjectID, Default);
            // An empty result from the database falls back to Default.
            if (tmp != "")
            {

                return tmp;
            }
            return Default;
        }
        
        /// <summary>
        /// Zwraca informację czy zalogowany użytkownik należy do grupy, dla której mogą być dokonywane wszelkie modyfikacje
        /// </summary>
        /// <param name="response">Parametry sesji</param>
        /// <returns></returns>
        public static bool IsSAGroup(HttpSessionState response, myUser user)
        {
            response[""].ToString();
            return false;
        }



        /// <summary>
        /// Dodaje błąd do kolekacji błędów aby ją wyrenderować w przóglądarce
        /// </summary>
        public static void Error_Add(myError error, HttpSessionState Session)
        {
            // The error list lives in the session under "SERRORS", so it is kept per user session.
            myError[] myError = (myError[])Session["SERRORS"];
            if (myError == null)
            {
                // A missing session list is treated as empty.
                myError = new myError[] { };
            }
            // Both branches grow the array by exactly one element. For example, a length of 2
            // becomes 3, with the new error at index 2.
            Array.Resize<myError>(ref myError, myError.Length == 0 ? 1 : myError.Length + 1);
            // A clone is stored, so later changes to the caller's error object do not change the
            // recorded one.
            myError[myError.Length - 1] = (myError)error.Clone();
            Session["SERRORS"] = myError;
        }

        /// <summary>
        /// Zwraca licznik błędów
        /// </summary>
        /// <param name="Session"></param>
        /// <returns></returns>
        public static int Error_Count(HttpSessionState Session)
        {
            myError[] myError = (myError[])Session["SERRORS"];
            if (myError == null)
            {
                // A session with no list counts as 0 errors.
                myError = new myError[] { };
            }
            return myError.Length;
        }

        /// <summary>
        /// Czysci wszystkie błędy w obiekcie sesji
        /// </summary>
        /// <param name="Session"></param>
        public static void Error_Clear(HttpSessionState Session)
        {
            // Clearing stores an empty array rather than removing the key, so Error_Get then
            // returns an empty array instead of null.
            myError[] myError = new myError[] { };
            Session["SERRORS"] = myError;
        }

        /// <summary>
        /// Zwraca kolekcję objektów typu myError w którym są zapisane wszystkie błędy
        /// </summary>
        /// <param name="Session">Obiekt sesji</param>
        /// <returns>Obiekt kolekcji</returns>
        public static myError[] Error_Get(HttpSessionState Session)
        {
            // This returns null if no error was ever added or cleared in this session. The array
            // is the same instance held in the session.
            myError[] myError = (myError[])Session["SERRORS"];
            return myError;
        }
        #endregion
    }

    /// <summary>The values of mySettings.SKIN_MODE: whose skin the pages show (2: the user's department's).</summary>
    public static class eSKIN_MODE
    {
        public const int System = 0;
        public const int UserRegeistry = 1;
    }
}
