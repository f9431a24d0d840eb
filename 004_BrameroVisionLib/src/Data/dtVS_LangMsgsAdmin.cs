using System;
using System.Data;
using System.Data.SqlClient;
using Bramero.Base.Data;

namespace Bramero.Vision.Lib.Data
{
    /// <summary>
    /// Wiersz w tablicy dtVS_LangMsgsAdmin
    /// </summary>
    public sealed class dtVS_LangMsgsAdmin
    {
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_LangID = "LangID";
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_ObjectID = "ObjectID";
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_ControlID = "ControlID";
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_ObjectType = "ObjectType";
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_Caption = "Caption";
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_Tooltip = "Tooltip";
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_ValidateErrMessage = "ValidateErrMessage";
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_GridColCaption = "GridColCaption";
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_CallbackMessage = "CallbackMessage";
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_ButtonTextNew = "ButtonTextNew";
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_ButtonTextDelete = "ButtonTextDelete";
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_ButtonTextSave = "ButtonTextSave";
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_AltSavePrompt = "AltSavePrompt";
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_AltRequirePrompt = "AltRequirePrompt";
        /// <summary>
        /// Kolumna w tabeli dtVS_LangMsgsAdmin
        /// </summary>
        public const string FName_AltRecCountPrompt = "AltRecCountPrompt";

        /// <summary>
        /// These fields hold the row columns in declaration order: fg LangID, fh ObjectID, fi
        /// ControlID, fj ObjectType, fk Caption, fl Tooltip, fm ValidateErrMessage, fn
        /// GridColCaption, fo CallbackMessage, fp ButtonTextNew, fq ButtonTextDelete, fr
        /// ButtonTextSave, fs AltSavePrompt, ft AltRequirePrompt, fu AltRecCountPrompt. The
        /// constructor and the F_ properties are the only way in or out, so reordering or renaming
        /// a field means changing both.
        /// </summary>
        private string fg;
        private string fh;
        private string fi;
        private string fj;
        /// <summary>
        /// From fk on the fields are the translated texts. A null here means "no text" and
        /// DB_Update sends it as DBNull.Value.
        /// </summary>
        private string fk;
        private string fl;
        private string fm;
        private string fn;
        private string fo;
        private string fp;
        private string fq;
        private string fr;
        private string fs;
        private string ft;
        private string fu;

        /// <summary>
        /// Wypełnia dane obiektu na podstawie podanego obiektu DataRow
        /// </summary>
        /// <param name="Row">Obiekt DataRow</param>
        public dtVS_LangMsgsAdmin(DataRow Row)
        {
            // A DBNull column leaves its field null, so callers see null for a missing text, never
            // DBNull. The row must contain every column named below, or the indexer throws
            // ArgumentException. Names are written as literals, not taken from the FName_
            // constants, so renaming a column means changing both places.
            if (Row["LangID"] != System.DBNull.Value)
            {
                // A direct cast, not Convert.ToString, so a column whose value is not a string
                // throws InvalidCastException instead of being converted.
                fg = (string)Row["LangID"];
            }

            // ObjectID is one of the four key parts together with LangID, ControlID and
            // ObjectType. DB_Remove and DB_GetByID need all four.
            if (Row["ObjectID"] != System.DBNull.Value)
            {
                fh = (string)Row["ObjectID"];
            }

            // The database column is ControlID, but every procedure call in this class passes it
            // under the parameter name VS_L_S.
            if (Row["ControlID"] != System.DBNull.Value)
            {
                fi = (string)Row["ControlID"];
            }

            if (Row["ObjectType"] != System.DBNull.Value)
            {
                fj = (string)Row["ObjectType"];
            }

            // All columns from Caption on are optional texts. None of them is checked for length
            // or content here.
            if (Row["Caption"] != System.DBNull.Value)
            {
                fk = (string)Row["Caption"];
            }

            if (Row["Tooltip"] != System.DBNull.Value)
            {
                fl = (string)Row["Tooltip"];
            }

            if (Row["ValidateErrMessage"] != System.DBNull.Value)
            {
                fm = (string)Row["ValidateErrMessage"];
            }

            if (Row["GridColCaption"] != System.DBNull.Value)
            {
                fn = (string)Row["GridColCaption"];
            }

            if (Row["CallbackMessage"] != System.DBNull.Value)
            {
                fo = (string)Row["CallbackMessage"];
            }

            if (Row["ButtonTextNew"] != System.DBNull.Value)
            {
                fp = (string)Row["ButtonTextNew"];
            }

            if (Row["ButtonTextDelete"] != System.DBNull.Value)
            {
                fq = (string)Row["ButtonTextDelete"];
            }

            if (Row["ButtonTextSave"] != System.DBNull.Value)
            {
                fr = (string)Row["ButtonTextSave"];
            }

            if (Row["AltSavePrompt"] != System.DBNull.Value)
            {
                fs = (string)Row["AltSavePrompt"];
            }

            if (Row["AltRequirePrompt"] != System.DBNull.Value)
            {
                ft = (string)Row["AltRequirePrompt"];
            }

            if (Row["AltRecCountPrompt"] != System.DBNull.Value)
            {
                // This is the last column read. A row missing any later-added column is not
                // detected here, because only the columns listed above are read.
                fu = (string)Row["AltRecCountPrompt"];
            }

        }


        /// <summary>
        /// Konstruktor domyślny
        /// </summary>
        public dtVS_LangMsgsAdmin() { }

        /// <summary>
        /// Komunikaty w języku polskim
        /// </summary>
        public static string[] MessagesPL = new string[] {
		"Administracja VISION",
		"Ilość wykonanych operacji: ",
		"Przykładowe dane z bazy",
		"Automatycznie wygeneruje kontrolki na podstawie schematu tabeli w bazie danych",
		"Kopia formularza",
		"Zrobi Ci kopię wybranego formularza",
		"Uprawnienia dostępu do formularzy",
		"Uprawnienia wskazujące dostęp do formularzy oraz pól",
		"Tabele w bazie danych",
		"Utwórz i modyfikuj tabele w bazie danych",
		"Listę Lekką - konfigurator",
		"Konfigurator branży Ewidencja",
		"Raporty - konfigurator",
		"Konfigurator raportów",
		"Konfigurator menu",
		"Konfigurator głównego menu programu",
		"Konfigurator obiektu typu: Zakładki",
		"Konfigurator obiektu typu Zakładki odnośnie relacji z innym innym formularzem",
		"Konfigurator uprawnień dostępu do zakładek w formularzu",
		"Język - Konfigurator",
		"Konfigurator tłumaczeń dla różynch lokalizacji",
		"Konfigurator filtrów do list",
		"Wskaż kontrolkę do edycji",
		"Oznacz ustawienia jako prywatne",
		"Przejdź do formularza",
		"Powrót do opcji administracyjnych",
		"Odśwież dane",
		"Zapisz zmiany w drzewie",
		"Utwórz nowy formularz",
		"Kasuje aktualny formularz",
		"Opcje",
		"Opcje konfigurowania formularza",
		"Załaduj kolejny poziom drzewa",
		"Uporządkuj dane w drzewie dla podanego kryterium",
		"Uporządkuj wg",
		"Typ powiązania",
		"Element ID",
		"Opis elementu",
		"Uporządkuj dane w drzewie dla podanego kryterium",
		"Opis - filtruje warunki po opisie",
		"Filtr",
		"Formularz",
		"Kontrolki",
		"Kod Formularza",
		"<b>Uwaga!</b> Debugowanie JS oraz SQL (dotyczy wszystkich formularzy)",
		"Zresetuj formularz z opcji",
		"Tylko usuwa konfiguracje formularza z sesji!",
		"Szybkie uruchomienie aktualnego formularza",
		"Zmiana parametrów",
		"Kod formularza musi być unikalny dla danego języka!!",
		"<b>Nazwa</b> Tytuł formularza",
		"Formularz - Konfigurator",
		"Kod Formularza (pole w tabeli VS_BaseData)",
		"Program dla którego ma działać dany formularz",
		"Konfigurator pól formularza",
		"Konfigurator listy formularza",
		"Konfigurator drzewa formularza",
		"Konfigurator przycisków formularza",
		"Inne ustawienia",
		"Wartość użyta w celu połączenia rekordu wybranego na drzewie z rekordem w polu listy!",
		"Wartość użyta w celu połączenia rekordu wybranego na liście z rekordem w innym polu listy",
		"Wartość użyta w celu połączenia rekordu wybranego na liście z rekordem w polu formularza / dodatkowo jest używana do tworzenia podformularzy",
		"Tabela w bazie danych",
		"Prefiks tabeli używanym w bazie",
		"<b>Db(…)</b> Opcja odnosi się do bazy danych w której rejestowane są konfiguracje. Dane w formularzu pobierane są z bazy wskazanej w opcji Db(…) bazy danych tabel wartości.",
		"Generowanie Excel",
		"Opis formularza",
		"Typ dostępu do danych (nadpisuje prefiks tabeli)",
		"Wirtualna tabela danych (dostęp do danych z wielu tabel) Uzywany gdy zapytania do obiektu jest realizowane za pomocą JOINÓW i zawiera warunek WHERE",
		"Lista - bez drzewa left (dostęp do pojedyńczej tabeli)",
		"Masterfile - dostęp do pojedyńczej tabeli",
		"Detail - dostęp do pojedyńczej tabeli",
		"Drzewo - dostęp do pojedyńczej tabeli",
		"Dynamiczne drzewo elementu z MST (dostęp do wielu tabel)",
		"Masterfile z pupem na liście (dostęp do wielu tabel)",
		"Miks - np. możesz robić standardowe zakładki, wystarczy że będziesz tworzył odpowiednie kontrolki.",
		"Zapytanie SQL do odczytu listy",
		"Zapytanie SQL do odczytu listy <b>Uwaga</b> w przypadku katalogowego wyświetlania listy, w klauzuli select nie potrzeba dodawać klauzuli FROM i WHERE, ma się znaleźć tylko pole jednoznacznie identyfikujące rekord w tabeli bazowej",
		"Automatyczne dodawanie odpowiedniego stopnia zagniezdzenia dla tabeli głównej",
		"Zmienna Sql do odczytu listy",
		"<b>Uwaga!</b> W przypadku gdy lista zbudowana jest na bazie wielu złączonych tabel np: VS_TableName1 <b>inner join</b> VS_TableName2 <b>on</b> VS_TableName1.FieldName1=VS_TableName2.FieldName2, dla możliwości edycji danych konieczne jest w SQLu pobrać informację o PK tabeli głównej (chodzi o to żeby w definicji listy podać odpowiednią wartość <b>PK</b> dla każdej kolumny TableName.PK jako GridKeyField. Dodatkowo przy tego typu zapytaniach konieczne jest zmodyfikowanie EtableUpdate.cs dla tego formularza (aby było wiadomo jak propagować zmian do tych wirtualnych pól)",
		"Dodawanie warunku <b>WHERE</b>",
		"Clause: Odczyt listy danych wraz z warunkiem",
		"Dodaje pusty warunek WHERE",
		"Automatyczne uzupełnienie obiektu tłumaczeń o dane z bazy",
		"Automatyczne dodanie chmurki (wyświetla informację o sourcesql)",
		"Drzewo SQL do drzewa (część pola odpowiedzialnego za odczyt drzewa) <b>Uwaga!</b> Do budowy tego pola odczytane kolumny odzwierciedlające strukturę nadrzędności i podrzędności powinny być niosące wynikowy WHERE (np. PARENT=0) po wyniku za pomocą Union łączone z teoretycznym rekordem -1! Wykorzystywane <b>gdy drzewo jest odczytywane z tabelki</b>",
		"Zapytanie SQL dla operacji update danych",
		"Zapytanie SQL dla operacji update danych <b>Uwaga</b> np.: UPdAte VS_TableName SeT Fieldname1={Reqest:FieldName1}, Fieldname2={Reqest:FieldName2}, Fieldname3={SessionOLD:VS_TableName_Fieldname3}, Fieldname4={SessionOLD:Updated_Fieldname4}, Fieldname1={LocalReqest:FieldName1}, Wh3126ERE Fieldname1={Vision>I3127D},…",
		"Generuje prostą procedurę dla zapytania do pierwszego zaznaczonego obiektu",
		"Generuje procedurę i wykonuje zapytanie dla pierwszego zaznaczonego obiektu",
		"Zapytanie SQL dla operacji delete danych",
		"Zapytanie SQL dla operacji delete danych <b>Uwaga</b> np.: UPdAte VS_TableName SeT Fieldname1={Reqest:FieldName1}, Fieldname2={Reqest:FieldName2}, Fieldname3={SessionOLD:VS_TableName_Fieldname3}, Fieldname4={SessionOLD:Updated_Fieldname4}, Fieldname1={LocalReqest:FieldName1}, Wh3136ERE Fieldname1={Vision>I3137D},…",
		"Wysokość nagłówka",
		"Błędna wartość wysokości",
		"Wysokość boxa listy",
		"Błędna wartośc wysokości boxa",
		"Automatyczna wysokość boxa z listą",
		"Szerokość boxa listy danych",
		"Podpowiedź szerokości listy danych",
		"Automatyczna szerokość listy danych",
		"Wysokość boxa z drzewem",
		"Wartość musi być nieujemną liczbą całkowitą",
		"Automatyczna wysokość drzewa",
		"Szerokość boxa z drzewem",
		"Wartość musi być nieujemną liczbą całkowitą",
		"Automatyczna szerokość drzewa",
		"Wysokość boxa z formularzem",
		"Wartość musi być nieujemną liczbą całkowitą",
		"Automatyczna wysokość boxa z formularzem",
		"Szerokość boxa z formularzem",
		"Widoczność lista na stronie",
		"Widoczność drzewa na stronie",
		"Linie łączące na drzewie",
		"Grupowanie GRID",
		"Konwersja HTML - dezaktywacja",
		"Suma pól unikalnych danej kategorii - element ID",
		"Pole identyfikujące element na drzewie (wartość PK w odczytywanej tabeli)",
		"Pole identyfikujące element nadrzędny na drzewie (pole odpowiedzialne za adjacency – tak naprawdę element odczytywany natablicy podany jako integer musi być typem ID elementu na drzewie i musi się pokrywać z odczytywaną tabelą (bo inaczej nastąpi błąd logiczny)",
		"Wielkość strony - rozmiar strony wyrażony w wierszach",
		"Wartość musi być nieujemną liczbą całkowitą",
		"Pozwól na sortowanie",
		"Strony",
		"Dostępne filtry",
		"<b>A</b> Grid&gt; Dostępna funkcja Quich filters pozwalająca szybko filtrować dane (po naklikaniu na ikonkę otwiera się blok z polami które można wypełnić np.: np (Jank%) all id&gt;1, kolekcja, 2004-06-17 00:00:000 osu&gt;2004-06-17 00:00:000 osu&lt;2004-06-17 23:59:59 Sql, Select * From Vs_EtaLog Where id&gt;100)",
		"Dataspy – narzędzie do debugowania odnośnie wartości",
		"Opcja przechodzi do stronicowania i pokazuje w tytule listy ilość kolejnych rekordów, wykorzystywane w celu zmniejszenia wyników zapytania do bazy w przypadku gdy zapytanie zwraca zbyt dużą ilość danych (aplikacja błędnie wykorzystana może powodować brak pamięci w systemie a tym samym zawieszenie Apsea drastycznie obniżyć wydajność zaplecza SQL!! <b>Aby z niej korzystać lista musi być dostępna za pomocą takiego przycisku.</b>",
		"Ikona – pokazuje się w MST – oznacza że mamy do tego MST podłączony DTL – default registration (robi Default do jakich rekordów DTLa ten MST ma aktualnie zarejestrowane podczas edycji nowego rekordu, śledzenia wartości pupem…)",
		"⊲ Szerokość padów otwierających i zamykajacych mapę grafu",
		"⊲ Wartość musi być nieujemną liczbą całkowitą",
		"⊲ Opcja pozwala ukryć tekst w padzie zamykającym mapę grafu. Przydaje się gdy mamy dużą ilość MSTów i chcemy oszczędzić miejsce. Pady nadal są dostępne, ale nie widoczny jest tekst w nim.",
		"Wysokość linii",
		"Wartość musi być nieujemną liczbą całkowitą",
		"⊲ Pozwól wyświetlić i trzymać quickfilter na ekranie (wyłącza możliwość dynamicznego ukrywania panela z quickfilterem) patrz operacja: Ikona z ostrzeżeniem na stronie – definicja zdefiniowanego quickow jest trzymana i kontrolowana w definicji SQLa tj. odczytywany SQLGrid – taka ikona pojawi się a aktualnych quickow jako pierwszy quick w formularzu (uwaga! w przypadku blokowania edycji tl mamy sprzyjające warunki do blokowania edycji tl z poziomu inspeksji, Ikona plus od razu otwierająca panel z definicją quickó w – kiedy są 2 controlki z relacji 1 do wiele (MST/TLN, TLG/TLD) na takiej stronie dostępne są obydwie ikony (patrz definicja SQLGDTL_Cyklogram) – operacja powoduje wygenerowanie js definiujący w sesji wartości quickó i wyszuakuje po takimpolu w definicji SQLGrid tym samym przesyła do systemu te parametry.",
		"Grupy przycisków w formularzu",
		"Pokazuj przycisk do zapisu danych",
		"Pokazuj przycisk do usuwania danych",
		"Pokazuj przycisk do wprowadzania nowych danych",
		"<b>BL</b> Przycisk: Nowy",
		"Tooltip przycisku",
		"<b>BL</b> Przycisk: Usuń",
		"Tooltip przycisku",
		"<b>BL</b> Przycisk: Zapisz",
		"Tooltip przycisku",
		"Obiekty i parametry przekazywane a pomiędzy formularzami",
		"Obiekt w systemie na innym formularzu który wskazuje na ten formularz i na wartość PK wybranego obiektu w wskazanej kontrolce (np. ustawiając ten link na drzewie dodatkowo przekazuj wartość id wybranego obiektu drzewa). Operacja wykorzystywana do nawigacji pomiędzy formularzami. Redirekcja na inny formularz nfogigfm definiowana inaczej w systemie .",
		"Pole przekazywane pomiędzy formularzami które nas przenosi na inny formularz. Wartość pola analogicznie jak w operacji wyżej jest definiowana w polu Register Variable lub Query string registration. Operacja wykorzystywana do nawigacji pomiędzy formularzami/dodatkowo",
		"Wartość która będzie używana do ustawienia domyślnej wartości dla np. nowych obiektów (załadowania tzw. ryby jar w np wskazanych kontrolkach, przekazania wartości FK tabeli)",
		"Wartość predefiniowana w kontrolkach zależnie od typu kontrolki (dotyczy również MST/DTL)",
		"Filtr który przyciska domyślne przy uwaga nkie jest w pełni otwarty (blokuje widok danych z nadrzędną tabelą tylko na siebie albo będąc na nadrzędnej tabeli widzimy tylko wszystko co powiązane i zastosowany co wskazuje lub wyświetla wartość domyślną w kontrolce Dzięki takiemu rozwiązaniu nigdy nie będziemy mieli np.: panelu pustego!",
		"Ograniczenia filtra uprawnień dostępu do danych (Where … warunki jakie określają ograniczenia uprawnień) zwiększenie tych uprawnień możemy zrobić na liście - opcja zmniejszenia działa gdy np. jakaś kontrolka szczegółów odczytuje się na podstawie listy lub drzewa i zmniejszenie tych transferów bierze uwagę SQLa a pierwsze wskazane pola tabeli i uprawnienia uwzględniają się w pierwszym zapytaniu (listy/masterfile…) dodatkowo oznacza że element formularza stworzony do edytowania maksymalnie oduczy jaki rekord z tych wskazanych uprawnieniem Update jako update object odczyta identyfikatory również oduczy rekord z wskazanego uprawnieniem InnerWhere",
		"Aktualizacja danych odbywa się na wskazanym polu zamiast tego co zostało wprowadzone w formularzu dzięki temu dane edytowane nie w bazie osiągalne w danym formularzu mogą być edytowalne w innym miejscu/formularzu(przykłady użycia warunki dla rekordu w bazie ma wartość istniejącego wyrażenia FKölumny w innym rekordzie bazy mogą być trzymane….dane zaktualizowane w bazie będą widoczne na danym formularzu)",
		"Potwierdzenie okna w momencie zapisu błędnych danych",
		"Ikona z ostrzeżeniem i z odpytaniem bazy (server side) czy z tym konkretnym rekordem w bazie można zrobić to zapytanie SQL Update! Tzn. Readonly, null, brak warunkujących danych (patrz operacja: Validation query). Porównywana jest ilość rekordów odczytanych w bazie dla wskazanego updateobject względem innych op. bazie! Przy 0 lub &gt;1 dla podanego warunki nie można robić przypisania",
		"Pozwala na odczyt danych do konkretnych kontrolek podczas startu strony (tak samo jak w MasterForm odczyt danych do FormObject) w celu kastomizowania zachowania formularza.",
		"<b>A</b> Ikona / Rozwijana odnośnie ustawień języka (wskazanie kolejnym języków w polu Language definicja wybranych formularzy/kontrolek na dany język (dzięki temu wszystkie opcje na formularzu dostępne w bloku definicji tłumaczenia kierujemy automatem do odrębnego miejsca w bazie (tabela VS_LangControlsAdmin) nie w samej tabeli z definicją kontrolek formularzy w bazie.",
		"Konfigurator tłumaczeń języka na formularzu",
		"Pozwala wybrać typ obiektu",
		"Form",
		"Całkowity zestaw definiujących wygląd i zachowanie dla wybranego formularza",
		"Tab",
		"Zakładka dziedzicząca po formularzu, pozwala na definicję wszystkich opcji z zakładki Form + dodatkowo ustawienia zależne od formularza nadrzędnego w relacji 1 do wielu",
		"Menu",
		"Definicja opcji w menu linkujących do formularzy",
		"Others",
		"Definicje innych – gdy nie znamy typu obiektu",
		"Formularz",
		"Tabela",
		"Zakładki (Name,,Tooltip)",
		"Menu",
		"Inne",
		"Pokaż wszystkie",
		"Ładowanie drzewa elementu",
		"Start dodawania",
		"Do jakiego identyfikatora obiektu ma się odwoływać na jego przydzielenie kolejnych strumieni obiektu (uwaga na zasadę definiowania relacji pomiędzy tymi kontrolkami – patrz operacja: Validation query)",
		"Zakładka: Sobie",
		"Zakładka z odpytaniem bazy w celu wyszukania <b>1</b> rekordu (sql odnosi się do update kontrolki, callback musi wykryć co klikamy podrzędny czy nadrzędny obiekt w relacji MST do DTL/TLN/TLG) (w przypadku odpytania obiektu/wejściowego komunikat z otworzeniem zakładek jest zawsze ten sam, przypadku klika na zakładkę nadrzędną składa się komunikat o braku kolejnych zakładek) – operacja nie blokuje edycji rekordów. W zakładce można wprowadzać pewne ograniczenia o ile nie będą miały odzwierciedlenia w pliku językowym.",
		"Do jakiego identyfikatora obiektu ma się odwoływać na jego przydzielenie kolejnych strumieni obiektu (uwaga na zasadę definiowania relacji pomiędzy tymi kontrolkami – patrz operacja: Validate query)",
		"Zakładka: Napis:[…]",
		"Ograniczenie danych za pomocą filtrów",
		"Wartość SQL aktualizacji GrdKeyField odzwierciedla procedurę (update siebie tu pokazuje się ta sam wartość dla GridKeyield update kontrolki",
		"Zakładka: Gdy edycja Gdy edycja brak zmian",
		"Wyświetla kontrolki tylko dla wierszy nowych bez edycji",
		"Zakładka: Nowy…",
		"Do jakiego identyfikatora obiektu ma się odwoływać na jego przydzielenie kolejnych strumieni obiektu (uwaga na zasadę definiowania relacji pomiędzy tymi kontrolkami – patrz operacja: Validate query)",
		"Zakładka: Usuń",
		"Komunikat jaki zostanie wyświetlony na stronie po próbie zapisu błędnych danych",
		"Dane prezentowane po uzyskaniu ↑ w okienku zapisu błędnych danych",
		"Wartość SQL aktualizacji GrdKeyField odzwierciedla procedurę (update siebie tu pokazuje się ta sam wartość dla GridKeyield update kontrolki + dodane ({LocalRequest:FieldName_MSTGrdKeyField}{SessionNew:VS_TableName_TableNamePK}) dodatkowo cechy update object a relacji MST-MST są ograniczone (nie można wybrać żadnego obszaru udpate a relacjach MST-TLX, TLX-WYNIK). Wyświetla kontrolki tylko dla wierszy nowych bez edycji",
		"Komunikat jaki zostanie wyświetlony na stronie po próbie odczytu rekordu danych testowych (Preload default)",
		"Dane prezentowane po uzyskaniu ↑ w okienku zapisu błędnych danych",
		"Zakładka: Bez usunięcia Skracanie filtrów",
		"Start komunikatu strony startującej – Odczyt ↑ domyślnych wartości do kontrolki (patrz opcja niżej)",
		"Komunikat uzyskania B ostrzeżenia, po 2 kliknięciu 'Zapisz' (Barwa inna niż czerwona oznacza że w tym czasie pozostają tylko 10sek na kliknięcie zapisu (jeżeli kolor jest czerwony mamy więcej czasu kliknięcia zapisu danych) – gdy dodatkowo w definicji operacji propertis Yellow query zostanie podawany kolor jakim chcemy operować",
		"→ Początek 'dołączania' komunikatu definiowanego ustanawiającego geokodów do parametru RegisterVariable, kontrolka jest odczytywana do Update Objectu",
		"➤ Gdy data potrzebna",
		"Konfigurator tłumaczeń języka na formularzu",
		"Definicja opcji języka struktury projektu dla danej lokalizacji, formularza i typu obiektu",
		"Definicja opcji języka struktury projektu dla danej lokalizacji, formularza (domyślna definicja wszystkich opcji z danego formularza + definicja specyficznych opcji dla danego typu – zasadniczo całość definicji z zakładki forma + jak są z danego formularza uwzględnia specyficzne ustawienia nawigowania do innych formularzy)",
		"Załaduj definicję tłumaczeń",
		"Zakładka: Form",
		"↵ Jeżeli edytowanego rekordu nie ma w w bazie",
		"LangID, ObjectID, ControlID, ObjectType, Caption, Tooltip, AlterrorMessage, GridColCaption, CallBackMessage, ButtonTextNew, ButtonTextDelete, ButtonTextSave, MessageSave, MessageValidation, AlterrorNumberRecord, Help",
		"Nazwa",
		"Pole opisu – tooltip",
		"Nazwa błędu wyświetlanego przy walidacji kontrolki",
		"Nazwa kolumny w gridzie i html hint pokazujący się na najechanie",
		"Nie widzę tego widocznego u mnie",
		"Tekst na buttonie",
		"Tekst na buttonie",
		"Tekst na buttonie",
		"Nazwa ostrzeżenia wyświetlanego po",
		"Nazwa błędu wyświetlanego przy walidacji kontrolki",
		"Nazwa ostrzeżenia wyświetlanego przy liczb bnie rekordów na formularzu",
		"Codebehind Kod formularza wstawiany do formularza startowego dotyczy wszystkich typów tabel, jest domyślna definicja wszystkich ustawień i może być nadpisywana właściwościami odpowiedniego obiektu (Właściwości odpowiedniego dla danej kontrolki)",
		"Codebehind kod kontrolki, obiektu formularza",
		"Nazwa",
		"FieldID (pole identyfikujące daną kontrolkę na formularzu unikalne w obrębie formularza odpowiada polu w tabeli rejestru bazy danych do odczytania poszczególnych pól (polu w tabeli VS_BaseData (ColumnID). Nazwa MUSI być wg schematu (zwyczajnie wszystkie formularze GetData plus operacje edycyjne).",
		"SP_WR_VS_TableColumnName_Identifier (patrz operacja: Validate query revers) ; (dodatkowo uzm nazwymywyświetlane)",
		"Tekst kontrolki",
		"ToolTip",
		"Podpowiedź wyświetlana po załadowaniu formularza nad kontrolką, jako codebehind definiowany w AppRoot/StyleSheets/Scripts/Robot/Icon_aspx2.vbs",
		"↵ Zachowanie domyślne",
		"Zachowanie domyślne danej kontrolki",
		"↵ Zachowanie gdy wczytany obiekt",
		"Zachowanie danej kontrolki gdy danych z formularza nadrzędnego (jeżeli przekazane wartości RegisterVariable w relacji miedzy formularzami) LabelNula/TXThh/PasekDzielony/PUPknpprPUpMMMMMpppA_NNNNN/CaptionLeftRight – relacja zachowania danej kontrolki w przypadku odczytu wartości do formularza (relacja parent child) i tych przekazanych parametrów SQLgridowi (analogicznie w przypadku nie znalezienia danych powinniśmy edytować rekord tylko dla pustego pola (wartość null) jest to równoznaczne z faktem przechwycenia z innego formularza jakiejś wartości",
		"↵ Zachowanie gdy brak zmian",
		"↵ Zachowanie gdy nowy wiersz",
		"Caption",
		"Text do zmiany",
		"↵ Stała wysokość kontrolki (w px)",
		"Wartość musi być liczbą całkowita ograniczona do 100",
		"Wymuszenie autopostbacka (odświeżenia kontrolki) dostęp",
		"dostęp do innych kontrolek podczas edycji parametr w plkiu CustomJS służący do zaopiniowania dalszych pól (pozwala na wykryacanie wielokrotnego edyrowania na formularzu",
		"Wybierz tabelę zaznaczając ikonkę (wyzwala procedurę dla tego modułu pokazującą się tylko gdy mamy jeden z wymienionych typów (DTE,LTD,ZAK,XXX,PU1,PUP,PUC – jest to edycja definicji kontrolki typu DTE/PUC/PUP)). w przypadku kontrolki typu edit list bez drzewa MasterForm/Detail, lista i Drzewo lewe nie będzie takiej operacji przechodzącej do struktury tabeli docelowej SQLGrid, gdy mamy dostęp do tabeli źródłowej w innym formularzu wykorzystać opcję przechodzącą do strukturu tabeli źródłowej (SQLGPLogin + plik tłumaczeń a tam SP_RD_VS_TableColumnName_Identifier Vision_JStart(199147056)<b>Vision_Caption(199147031)</b>VS_TableName<b>Vision_Hint(199147064)</b>VS_TableName, dodatkowo treść pliku musi zawierać wszystkie odniesienia w polu Super GrdKeyfield (rozwiązaniem jest modyfikowanie EVS_VirtualTable.cs",
		"Table",
		"Wybierz pole zaznaczając ikonkę (wyzwala procedurę dla tego modułu pokazującą się tylko gdy mamy jeden z wymienionych typów (PU1,PUC,PUP…). w przypadku kontrolki typu edit, list bez drzewa MasterForm/Detail, lista i Drzewo lewe nie będzie takiej operacji przechodzącej do struktury tabeli docelowej SQLGrid, gdy mamy dostęp do tabeli źródłowej w innym formularzu wykorzystać opcję przechodzącą do strukturu tabeli źródłowej (SQLGPLogin + plik tłumaczeń a tam SP_RD_VS_TableColumnName_Identifier Vision_JStart(199147147)<b>Vision_Caption(199147122)</b>VS_TableName.FieldName<b>Vision_Hint(199147155)</b>VS_TableName.FieldName, dodatkowo treść pliku musi zawierać wszystkie odniesienia pola Super GrdKeyfield (rozwiązaniem jest modyfikowanie EVS_VirtualTable.cs",
		"Field",
		"↵ Zachowanie autoprzypisania do DTL/FormCode okien",
		"↵ Zachowanie cyklu wewnątrz",
		"↵ Modyfikator formularza",
		"↵ Zakładka: Dodatkowe",
		"SQL polecenie odczytujące dane użyte jako wyzwalacz procedury odczytu definicji kontrolki",
		"Wstaw zapytanie sieciowców do bazy danych z listy table",
		"Table",
		"Pozwala wybrać pole z wybranej tabeli (definicji sql) do pola sql definicyjnego",
		"Field",
		"Pozwala wstawić wszystkie wartości odwłaszczone przed testem i pola (treść po puszczeniu za pomocą operacji: Vision_SQLGText",
		"Sql",
		"Query↑ CommandText↵ - zapytanie testujące odczyt wartości do kontrolki, wyniki wyświetlane w polach liniowym, liściowym (w przypadku gdy zapytanie zwraca dane wtedy automatycznie widać wynik poniżej – wynikiem może być np.: Select * From VS_Customer (gdy wszystkości ↑ są wpisane i wybraliśmy wszystkie pola nie tylko FieldName a co jest zaszyte w tym id odczytywanego względem polaSql ↑[wszystkie pola] zmiennych ({Request:VariableID} {LocalRequest:VariableID}  {RequestOne:VariableID} {Session: VariableID} {VisionDataSpy:VariableID (jest to wklejka zaszyfrowana tych treści jest dostępny pod przyciskiem  [][] istotem tego kombo jest wstawienie w odpowiednie miejsce SQLchtym w miejscu(w PL1+9<a6 cm od lewej liniowo od górnego marginesu). Wypełniając poszczególne pola wstaw je w odpowiednie miejsca kolejnych linii dodatkowo wartość będzie widoczna w pierwszej kolumnie new. Dla ↑ jest to wklejka zaszyfrowana tych treści jest dostępny pod przyciskiem [][] istotem tego kombo jest wstawienie w odpowiednie miejsce SQLchtym w miejscu(w PL1+9<a6 cm od lewej liniowo od górnego marginesu). Wypełniając poszczególne pola wstaw je w odpowiednie miejsca kolejnych linii dodatkowo wartość będzie widoczna w pierwszej kolumnie new. Dla horymych pól konieczne jest sprawdzenie sekwencji odczytu danych (kolejne zmienne są zwalniane do sessji, bez ich ewentualnego przechwytania zawsze w sessji data object podczas odczytu zwróci błąd. <b>Uwaga!</b> Przed korzystaniem z operacji należy budować SQL(i chodzi tu o zapytanie, które ma być wykonane przed uruchomieniem procedur CS (nie uwzględniając), to znaczy w formzie z odczytem po Validation Query. Bez danych wejściowych nie wykonamy zapytania VDS.… żaden element nie będzie widoczny w tabeli w której szukamy treści",
		"Zachowanie procedury z danymi wejściowymi",
		"Pozwala wstawić wszystkie wartości odwłaszczone przed testem i pola (treść po puszczeniu za pomocą operacji: Vision_SQLGText",
		"Pozwala zapisać dane z SQLGText (dzięki takie możliwości nie musimy zaraz wkleić poszczególnych fragmentów zapytania.",
		"Dodaj zmienną silnika pythona (pozwala wykryć komunikat o filtrze na quickfilterze typu id>523 i zastosować taki filtr w przypadku odczytu dtl/mst/tld/tln. Przykład: SilnikPython: Request a [{I006752D}]; Request_Count [I006752D6]; Request_VARIABLE#photo_description1#Value [750]; ..Request_VARIABLE#photo_id#Value [4118]; …Request_VARIABLE#photo_view_cnt#Value [12440];",
		"Powrót bez zatwierdzenia",
		"Zapytanie SQL powinno zwrócić w polu VDS…. Dane wejściowe (Patrz opcje Input …)",
		"Operacja RegisterVariable wyzwala procedurę (Eventyowanie wielu kontrolek na podstawie usunięcia jednej np. zwolnienie całego cyklu, w wyniku na jego odczyt nie ma możliwość Update a dla zachowania Reload wybranych treści trzeba edytować rekord (poprzez ustawienie odpowiedniego restartu na formularzu nadrzędnym (patrz operacja PreLoad Default (odnośnie kontrolek w relacji MST-TLN (MSTCheckbox-TLN)",
		"Pole tekstowe/identyfikator jakiś (cecha) musi być unikalne w obrębie formularza. Definicja identyfikatora aplikacji (najczęściej w postaci nazwy) poszczególnych pojedynczych kontrolek na formularzu używanych w 5127 programowaniu kontrolek. Pole używane do rejestrowania ukrytego GridKeyField unikalny identyfikator rekordu w wyniku odczytu aplikacji EVisionLApplication w celu posortowania listy nie danymi (id są niepotrzebne ale wykorzystywane w ramach budowy kolumny speedmaster widocznej pod Szczegóły tak samo działa na drzewie (zastąpienie pojedynczych kolumn hiddenami wypełnionymi zawartością dzięki tym zmiennym…) uzyskanym w sesji zadziałanie typu konkatenacji",
		"Zakładka: Odczyt danych",
		"Sql",
		"Zakładka: Zapis i usuwanie",
		"Table",
		"Krok w drzewie Parent-Child głąb za głąb, obok typem formularza wybierz tryb formularzu (style działania rekordów w pierwszym zapytaniu sql jaki odwołuje się do formularza. W przypadku typu ID jak jest to obiekt wejściowy to nie ma możliwości UPDATE (można dopiero w innej kontrolce założyć gridkey i sprawdź sobie. Zmiana wartości pola tłumaczy na zdefiniowanie i rejestracje przechwytywany parametr wejściowy lub pozwala to nie sprawdza danej wartości w polu wyniku aplikacji uruchamianej i dopiero zamyka się wynik rejestrowanymi danymi wpisanymi do tabeli VS_ParametersRegister lub skutkującymi czy rekordy w powiązanej akcji zostaną zarejestrowane czy nie i staramy się je dodać do pola Register Variable :VariablesFieldsAndValues jako Add obszar ma być widoczny po kliknięciu na pole list i dodaniu wartości rozdzielonej przecinkiem (proszę patrzeć do wewnątrz kontrolki pola Register Variable zobaczymy procedurę dodawania i kasującą dodatkowo wartości w polach GrdKeyesów oraz Eventyowane na formularzu edytowalnym nadrzędnym po edycji wartości zastąpienie konkwittem gdy ta wartość jest wprowadzona formularzu (forma operacji zostaje zaniechana w celu zbudowania relacyjnej sesji na formularzach i zapytań sql zawierających parametry wyniku tj. {VISION_SQLGet_DTLLeftTable_ALT.VisionSQLFirst = Session:CyklogramID#CyklogramID}) Edit i zobacz jak obecnie jest zbudowane",
		"Zakładka: Ustawienia drzewa",
		"Kolumna HTML opisująca w RGB definiowany kolor tekstu",
		"Pole odpowiedzialne za Hint na drzewie",
		"Pole formularza podrzędnego wskazującego na grupę w formularzu nadrzędnym wykorzystywane w operacjach unieważniających dane pole, automatycznego przenoszenia w przypadku odczytu pierwszego podrzędny gdy nadrzędny zostanie zmieniony…",
		"IDElementu opis: automatycznie przejdzie do pierwszego w zbiorze…",
		"Opis elementu w drzewie",
		"Zakładka: Sortowania odczytu danych",
		"Sortowanie po wszystkich odczytanych wartościach",
		"Suma podziału layout odczytu danych",
		"Liczba odczytywanych stron listy (pusta oznacza wszystkie rekordy",
		"Wartość musi być nieujemną liczbą całkowitą",
		"Zakładka: Wież listy",
		"Ikona spotkanie (fantomowa) oznacza że kolumna posiada quickfilter, wartość wypisywana w typie character musi być ograniczona za pomocą operatora np. Jan%, tylko wypisa 1 klient, znaków wypisanych może być 20. dla liczb stosować = (odczyt tylko za wyjątkiem numerów zaczynających się od 4 i date BETWEEN (dostępne otwieraj sobie zakładkę jest tam dostępne ↵ Zakładka: Imosłaci Dodatkowo filtry widoczne są z prawej strony listy pod kategorią /Filtry ale najpierw musimy im nadać rangę odpowiedniego kolumna jest odczytywana do filtru (inaczej lista nie widoczna)",
		"Zakładka: Widoczność listy",
		"↵ Zakładka: Renders SQL dla ToLikHeader",
		"<b>Uwaga na linkowanie!</b> zakaz używania spacji w parametrze RegisterVariable: zasadniczo do tej operacji używany jest REGEX zatem wszystkie znaki po spacji w nazwie zmiennej nie będą przydzielane a obszary redirektem będą urząd specyficzne. Dodatkowo rozwiązanie BTR jest podatne problemom w TFN (ograniczenie obenie znajdujące się w C neg).Puki nie zostanie będą powtarzać igłowe się redirekty i nie zniekształcą wojenne podatne na to oczywiście za pomocą pod typy innych redirektów (podbiór w postaci RegisterVariable – need zbiorące będą wyzwalane w procedurze aplikacji w klasie (fragment: …if Regex.IsMatch(tmpRegister,@'a[a-z-A-Z_0-9]+%') in relacji zmiennych…{ Page.Response.Write(@'Session[''s'']='+e.ToString()); tmpValue'a[a-z-A-Z_0-9]x+'; result+=''&'+tmpRegister+'=''+tmpValue+'';} … więcej w operacji preload parameter",
		"Typ widgetu na kontrolce (potencjał maksymalny tego parametru jest do uzyskania w pliku wbp.jqbar.js w którym rękopisów implementacyjny jest dostarczony w pliku",
		"Sql Counta dla tlgrid",
		"<b>Uwaga!</b> consider konfigurowania nagłówków i jego plików. Informacja jest osiągania z osobnej tabeli (VS_LangsPhp.VS_LangMsgsAdmin – w tym miejscu proszę w przypadku składania zapytania o streamingi zdefiniować słówko. Na a kolumnach tej tablicy w związku z faktem istnienia dalszych warunków procedury wyświetlania tyle, iż jak widzisz np. identyfikator sql silnika języka lub itd 876733523 a nie ma innego dostać będzie widoczny tutaj razem ze słówkiem. Dalej występuje relacja label-kolumna do kolumny odczytywanej z tabeli. Korzystając z objaśnień define składnego pod. Zapytań sql masz wskazówki które streamingi powinny być wyświetlane na owej stronie. Razem ze jakimi problemami poradzisz sobie sam. Pierwsze trafienie to wiadomość od razu. Poprawna wiadomość to t bezpośrednio pobrana z bazy. Dalsze te wyświetlania bo program niesie obsługę jako nieodcyfrowany definesów słówek ustawionych w jej pliku a bieżący oznacza owe wyświetlanie. Efektem czego pole te wyświetlane będą bez wykrytych słówek które teoretycznie powinny występować ciąg dalszych podejrzewalnych procedur zwracających powtarzając się zatrzymuj relację middleware. Uwaga na marginesie nie nastąpi tu jednak żadnego przerzucenia on data błędu ani wyświetlenia pliku a możnaby rozdzielić powrotną przy procedurze warunku który nie posiada musu pokazywania słówek gubimy dlatego ich zindeksacje z drugim pod warunkiem aby nie przerzucało dalej można go wcielić w zdefiniowaniu ten komunikat nie w java script jego uchwytem jest warunek na niedojście warunków warunku jquery tzw oszukujący js plik zdefiniowanym asynchronicznie a ty tworzysz w manual za pomocą skryptu specyfikujący dany sql szankiera ale warunek na NoField=2 zostanie zignorowany",
		"Typ raportu - uzupełniany w wyniku przesłania odpowiednio skonstruowanego zapytania SQL jako listenter do tabeli danych struktury wyświetlania w." +
		        "<b>Uwaga!!!</b> tu wykorzystamy jednorazowo procedurę konfigurowalności plików. W bazie danych zdefiniowane raporty mamy w tabeli VS_ReportConfigure. np. poniżej zółtoczerwone. W polu type znajdują się wartości(type definiującej) które zostaną użyte do formułowania dalszych relacji. Teraz procedura buduje Ci konfigurator raportów w aplikacji reporting za pomocą obiektu inspektorskiego js o kontrolkach doboru relacji common na formularzu sprzyja to relacjom jakie możemy z tabeli określić jako type. Co więcej występuje relacja ",
		"Zakładka: PUP Setting",
		"Procedura - użycie procedury dla programatora, nie używaj je w trybie wykonania SQL lub WBJavaScript – wywoła wynik działania w trybie dokładnie przeciwnym do potrzebnej akcji lub nie wyniku operacyjnego (bez procedur jednak nie jest to możliwe i uprości nie pozwalając na lepsze wykorzystanie pozostałych funkcji (if dopisany przy null)…:-)",
		"VS_ReportParams",
		"Description",
		"Formularz/n ma być wywoływany/e w kontrolce",
		"Txt plik tłumaczeń.a tam<b>VisionProcedure</b>(Bramero.Vision.Classes.http<b>VS_Report/VS_ReportConfigure</b>).QMenu<b>Vision_Caption(605632661)</b>Raporty - konfigurator",
		"Documents / pola",
		"Vs_Report",
		"Error",
		"No file",
		"Wybierz plik akceptowany list: csv|txt",
		"Plik",
		"Typ",
		"Txt plik tłumaczeń.a tam<b>VisionProcedure</b>(Vision.SQLEngineCtr) FormManagerUserHunting0 Vision_JChange(320008567)LoadFieldsAssignToTable<b>Vision_Caption(320004107)</b>Wczytanie(Antagonizm)FileImport<b>Vision_Hint(320007964)</b>Wczytanie(Antagonizm)FileImport, dodatkowo trzeba sprawdzić metodę która ma szukać do formularza FormFileImport",
		"Typ pliku EK lub tryb odczytu consider (TS streamingi plików)",
		"Wartość VS_ReportField.Type",
		"<b>Uwaga!</b>TAB ukryje się w przypadku braku pola o nazwie (czyli nie nadamy tytuł sztywno). Aczkolwiek o czym warto pamiętać to fakt że nie uwzględnimy zwyczajnego kolejnych stron pod jakim kryterium zawierają kolumny obecnie Order uwzględniony jest w tworzeniu sm (ta informacja będzie widoczna po pierwsze włączenie przy pierwszym lub drugim po WHERE Vision_JStart(18481323) potwierdzając możliwość a wyścigiem a jeżeli procedura przy odczycie In VarCharUnicode na koniec. Dzięki niej sesja danych będzie mogła pokazywać w czym tkwi pominięta a tym samym bez przeszukiwania możliwości stosowania ORDER BY Vision_JStart(18481779) Problemów nie powinno być ale i FTP cd 1",
		"Code/ props/ arch",
		"VS_ReportGroup",
		". Jak widzisz użycie tego wszystkiego w pobliżu w warunku dodatkowym do Error, przykład w warunku na Search dostępność czyli w procedurze users w warunku komendy drugim wymaga obowiązkowego S, typ A [ReportConfigureID].Type) ([ReportConfigureID+NowaKonfiguracja].Type). Wtedy Prop wymagaczyć 3 jak widzisz wynikiem będzie to samo dla ",
		"<b>Uwaga!</b> StaticHeight=zero oznacza żeby nie wyświetlać zmiennych procedur i w przypadku posiania wartości niezero (< StaticHeight=1 stanie się on dostępny jako ostatni wiersze listy. Spróbuj wstawić nagłówek daty aktualizacji na list)",
		"Konfiguracja raportów",
		"<b>Ważne!</b> Procedura używana do wypełnienia arkusza danymi, składnica ostrzeża jako tabelę z Vs_ReportConfigure.xlsx.",
		"VS_ReportSelect",
		"Zostanie usunięty",
		"<b>Uwaga!</b> Wartość dodawana do zakresu (tylko cyfry int).",
		"<b>Uwaga!</b> Gdy dodatkowo wybranymi pierwsze wartości pozostałych macierzy mają kolumnę, zaznaczając tą opcję zostaną dodane dodatkowe wiersze w txt spyglas realizuj zmianę kolejności danych np. w kolorze czerwonym!",
		"<b>Uwaga!</b> Procedura używana do wypełnienia arkusza danymi, wiersze ostatnie w nagłówku kolejno zamienione procedura wzięła C!1:B!16. Dane wprowadzane w sheets 'UserInfo' w komórce A2 wartość 0 (nieaktywny) lub 1(aktywny) – aktywny porządek wartości bez powtórzeń wzglądem tabeli VS_ReportField generuje dodatni layout (brak obszaru odpowiedzialnego za definicje mapowania lokalizacji dokumentu wygenerowanego na layout wygenerowany przez kreator, zamiana naziemny-wodny wymaga spięcia finalnego layout force mapek bezpośrednio układu puli wejściowej z plikiem inspektora (nie zapamiętuje się zasady kalibracji z poziomu dokumentu wygenerowanego. W sytuacji gdy kategoria wygeneruje się w wyniku mapy hybrydalne pod tytuł kolejna kolumna nie powinna zobowiązania ale informację o Key+next arkusz pod po kolejnym wierszu w wyniku poniższej operacji powinien zostać wyświetlona informacja o tym jakie not været były konieczne do wydania skutkuje gdy podjedziesz layoutu nie odzwierciedlonego manual konfiguracja spotyka punkt reverse.",
		"<b>Uwaga!</b> wartość niezerowa oznacza zwiększenie (margines górny – dodane strony. Wartość StaticHeigt=0 oznacza brak wykorzystania opcji wyświetlania zmiennych (o ile w dokumencie nie ma wklejki to program wykryje",
		"Stały rozmiar (listy). Efekt nie odczytania envelope w procedurze kreatora – gdy wycofam kreatory wartości by zezwolić na przesłanie tekstu composition wrzuci informację o mapachważne 1 to znaczy - wszystkie wiersze danych listy zostaną przeniesione w okolice skrawka zawierającego static O=False. Wartość jako opcja definiująca dostępne macierze na PUP w procedurze w procedurze …… Wyjątkiem jest gdy klikniemy w RownowaznaProcedura na … w arkusz Sheets2 na komórce A1 wartość wpisana zostanie jako excel surowy bez realizacji adresacji zmiennych, potrzeba zrealizować przez usunięcie zmiennej do formy nagłówka pól kolumn vs_tableName.vs_fieldID która wyświetli alert z informacją o komunikacie do b:>Komunikat do obiektu javascrytnego: k:>0,:b:>Nie znaleziono danych dla obecnego raportu!!, :t:>Nie znaleziono danych dla obecnego raportu!!, :l:>0...",
		"Postęp pasków.",
		"Plik dokonaja procedura tworzenia w serverside dodatkowego wiersza w sheets1 w wierszu 6",
		"<b>Uwaga</b> szlaban w przypadku kiedy chcesz poprawnie odczytać multi-line text, w PUP dostępne steamingi a,b,c,d… do definiowania esse",
		"Ilość arkuszy raportu excel, wartość wygenerowana w wyniku wcześniejszej budowy podpytania jako XMLSprawdzającego czy dla wybranego podpytania dane z prefixem mst/dtl odczytują dane None zakładać brak uczestnictwa w grupowaniu arkuszy w przypadku gdy wynika opcja POSTPROCESOR i PUP generowania dokumentów excel na podstawie szablonu jest null, wyświetlanie dodatkowego punktu dla określonego sekwencjonowania han logiczna Usuwa się puny a gdy nadmienia arkuszy sekwencjonaliza kształt u wszystkich macierzy z dostępnością opcji MIX wyszatia wybrannego pola z drzewa hatkam służąca do komunikacji magic data base data generuje dokargumenty w przypadku ehhub w puncie jest info o obiektu [object Object] z plikiem LPG data logi!" +
		        "Ilość arkuszy raportu excel, wartość wygenerowana w wyniku wcześniejszej budowy podpytania jako XMLSprawdzającego czy dla wybranego podpytania dane z prefixem mst/dtl odczytują dane None zakładać brak uczestnictwa w grupowaniu arkuszy w przypadku gdy wynika opcja POSTPROCESOR i PUP generowania dokumentów excel na podstawie szablonu jest null, wyświetlanie dodatkowego punktu dla określonego sekwencjonowania han logiczna Usuwa się puny a gdy nadmienia arkuszy sekwencjonaliza kształt u wszystkich macierzy z dostępnością opcji MIX wyszatia wybrannego pola z drzewa hatkam służąca do komunikacji magic data base data generuje dokargumenty w przypadku ehhub w puncie jest info o obiektu [object Object] z plikiem LPG data logi!" +
		        "Mapowanie ↕ podległej grupy arkuszy realizacja repetabilności odczytu danych do arkusza (rownostwo zabie jednostek wydruku z odczytem rekordów z tabeli, Bo od pierwszego odstępstwa wyszukuje rządzącą (CeoCode) gama logi!" +
		        "<b>Uwaga</b> wymaga podania opcji nagłówka znajdującego się za wierszem zmiennych obieg.. Podany rekord opracowywany num.. pochodzi z danych odczytu. Nadrzędny arkusz wyświetlam informacja o luce do Height(rentgenologiczny multideaowy z grupa puncta za warunku uciążliwość bicia w aplikacjach (brak komunikacji w arkuszu dedykowanym mapowanie operacji kopiowania. Plik logi!" +
		        "<b>Uwaga</b> wymaga podania opcji nagłówka znajdującego się za wierszem zmiennych obieg.. Podany rekord opracowywany num.. pochodzi z danych odczytu. Nadrzędny arkusz wyświetlam informacja o luce do Height(rentgenologiczny multideaowy z grupa puncta za warunku uciążliwość bicia w aplikacjach (brak komunikacji w arkuszu dedykowanym mapowanie operacji kopiowania. Plik logi!" +
		        "<b>Uwaga</b> wymaga podania opcji nagłówka znajdującego się za wierszem zmiennych obieg.. Podany rekord opracowywany num.. pochodzi z danych odczytu. Nadrzędny arkusz wyświetlam informacja o luce do Height(rentgenologiczny multideaowy z grupa puncta za warunku uciążliwość bicia w aplikacjach (brak komunikacji w arkuszu dedykowanym mapowanie operacji kopiowania. Plik logi!" +
		        "<b>Uwaga</b> wymaga podania opcji nagłówka znajdującego się za wierszem zmiennych obieg.. Podany rekord opracowywany num.. pochodzi z danych odczytu. Nadrzędny arkusz wyświetlam informacja o luce do Height(rentgenologiczny multideaowy z grupa puncta za warunku uciążliwość bicia w aplikacjach (brak komunikacji w arkuszu dedykowanym mapowanie operacji kopiowania. Plik logi!" +
		        "<b>Uwaga</b> wymaga podania opcji nagłówka znajdującego się za wierszem zmiennych obieg.. Podany rekord opracowywany num.. pochodzi z danych odczytu. Nadrzędny arkusz wyświetlam informacja o luce do Height(rentgenologiczny multideaowy z grupa puncta za warunku uciążliwość bicia w aplikacjach (brak komunikacji w arkuszu dedykowanym mapowanie operacji kopiowania. Plik logi!" +
		        "<b>Uwaga</b> wymaga podania opcji nagłówka znajdującego się za wierszem zmiennych obieg.. Podany rekord opracowywany num.. pochodzi z danych odczytu. Nadrzędny arkusz wyświetlam informacja o luce do Height(rentgenologiczny multideaowy z grupa puncta za warunku uciążliwość bicia w aplikacjach (brak komunikacji w arkuszu dedykowanym mapowanie operacji kopiowania. Plik logi!" +
		        "<b>Uwaga!</b> Używaj absolutnych odniesień <b>Uwaga!</b> Paramter Hight i parametr Width pozwala na ustawienie rozmiaru mapy kolekcji (parametr używany podczas edycji i operacji tworzenia i zapisu dokumentu excel (szczegółowe założenie maksymlizmu dostępność opcji ↵tabela↑ werdykt. Plik logi!" +
		        "<b>Uwaga</b> wymaga podania opcji nagłówka znajdującego się za wierszem zmiennych obieg.. Podany rekord opracowywany num.. pochodzi z danych odczytu. Nadrzędny arkusz wyświetlam informacja o luce do Height(rentgenologiczny multideaowy z grupa puncta za warunku uciążliwość bicia w aplikacjach (brak komunikacji w arkuszu dedykowanym mapowanie operacji kopiowania. publikuj System.Exception: Logika pracy jest możliwość definiowania dalszych wierszy po klauzuli zero a zdefiniowana logika formularza uwzględnia = pobieranie danych.",
		"Hight",
		"Width",
		"StaticHeight",
		"Column",
		"If Row gets important",
		"Row",
		"Id",
		"Range",
		"ExMaps",
		"ActiveTable",
		"Propertis",
		"Name value",
		"Pojedyncze wywołanie danych. Repetabilność konieczna przy realizacji DTL/PUP po układzie zmiennych, wiersz formularzy jest odczytywany za pomocą polecenia C.Fill onku po punkcie [Solution. Operacja załącza następny arkusz i załącza na nim kolejne wiersze otwoa).. Data logi!" +
		        "Pojedyncze wywołanie danych. Repetabilność konieczna przy realizacji DTL/PUP po układzie zmiennych, wiersz formularzy stron kiedy zdublujesz pojedyncze wngarda. zapytania. Ustawić alarm z druga gorączką ciśnienia duszności, wiersz formularzy jest odczytywany za pomocą polecenia C.Fill onku po punkcie [Solution. Operacja załącza następny arkusz i załącza na nim kolejne wiersze otwoa).. Data logi!" +
		        "Pojedyncze wywołanie danych. Repetabilność konieczna przy realizacji DTL/PUP po układzie zmiennych, wiersz formularzy stron kiedy zdublujesz pojedyncze wngarda. zapytania. Ustawić alarm z druga gorączką ciśnienia duszności, wiersz formularzy jest odczytywany za pomocą polecenia C.Fill onku po punkcie [Solution. Operacja załącza następny arkusz i załącza na nim kolejne wiersze otwoa).. Data logi!" +
		        "Pojedyncze wywołanie danych. Repetabilność konieczna przy realizacji DTL/PUP po układzie zmiennych, wiersz formularzy stron kiedy zdublujesz pojedyncze wngarda. zapytania. Ustawić alarm z druga gorączką ciśnienia duszności, wiersz formularzy jest odczytywany za pomocą polecenia C.Fill onku po punkcie [Solution. Operacja załącza następny arkusz i załącza na nim kolejne wiersze otwoa).. Data logi!" +
		        "Pojedyncze wywołanie danych. Repetabilność konieczna przy realizacji DTL/PUP po układzie zmiennych, wiersz formularzy stron kiedy zdublujesz pojedyncze wngarda. zapytania. Ustawić alarm z druga gorączką ciśnienia duszności, wiersz formularzy jest odczytywany za pomocą polecenia C.Fill onku po punkcie [Solution. Operacja załącza następny arkusz i załącza na nim kolejne wiersze otwoa).. Data logi!" +
		        "Pojedyncze wywołanie danych. Repetabilność konieczna przy realizacji DTL/PUP po układzie zmiennych, wiersz formularzy stron kiedy zdublujesz pojedyncze wngarda. zapytania. Ustawić alarm z druga gorączką ciśnienia duszności, wiersz formularzy jest odczytywany za pomocą polecenia C.Fill onku po punkcie [Solution. Operacja załącza następny arkusz i załącza na nim kolejne wiersze otwoa).. Data logi!" +
		        "Należy wymusić na operację! Tzn logika loadtree danych spogląda na kategorię HAV Plik Help Mac formularzy pomocy (SQLGHAVHelpMac) w kategorii column: Tab Test (TextRed5,TextBlack5) dopiszę coś jeszcze. Żąda tylko pierwszych dwóch. wiersz Remieja dostępność pomocy wiersze więxższe niż wiersz wyjej u nas 8 oraz samych wierszy (tx tam 5 obecnie wyświetlaj. Dzięki temu oczywiście automatycznie opaśnie poza formowniacką logiką drzewa (uwaga przydzielanie plików,kolumn wyposażenia aby spolupierać jest możliwe dodanie wartościu na wierszu dla zmiennych. Dodatkowo funkcja area na kształtotwórczym ostry box (uwaga na zasadę zaniechania tworzyło habit store zawierającego wszystkie dokumenty wygenerowane za pomocą programu, czyli aplikacja została skonstruowana w celu wyniku silnika pythona sys gdzie jest FileList. To dzięki niemu możemy sprawdzić czy na wynikah odczytu nie istnieje konieczności zastosowana obsługi obiektu obsługuj spowrotem w formularzu PUP dla dokument[excel template+nowy znak], UPdate musi być kolejny wyniki MCL)więc dalsze sprawdziany…well jest działy tylko że dane graficznie niewidoczne (do wyworzycania Danych). Dalsze zmiany w die library – należy dodać iztorg! Dokument należy zrealizować pierwotnie…) co wykona tylko w przypadku realizacji i do czego wykorzystuje install try…XarchladX…..należy wymusić na operację! Tzn logika loadtree danych spogląda na kategorię HAV Plik Help Mac formularzy pomocy (SQLGHAVHelpMac) w kategorii column: Tab Test (TextRed5,TextBlack5) dopisd zakotwiczenia.",
		"Pojedyncze wywołanie danych. Repetabilność konieczna przy realizacji DTL/PUP po układzie zmiennych, wiersz formularzy stron kiedy zdublujesz pojedyncze wngarda. zapytania. Ustawić alarm z druga gorączką ciśnienia duszności, wiersz formularzy jest odczytywany za pomocą polecenia C.Fill onku po punkcie [Solution. Operacja załącza następny arkusz i załącza na nim kolejne wiersze otwoa).. Data logi!" +
		        "Używaj pośred ogranció stratocesu nika od………Logika przenosi się do wczesochodnia spychacza i pozwala na akceptowalny dalszy radość. Pliki layout odczytuje się w procedurze danych odczytu i stamtąd też zaczerpuje (identyfikator pliku, kolejny plik listy w związku z alert!! Warunek danych",
		"Row Min",
		"<b>Uwaga!</b> W momencie ustalania fory? w tym przypadku jako ostatnia literka w arkusz excela mapa konstrukcja załączenie kolejnych arkuszy wygenerowany arkusz na bułkę z masłem w kolorze jest wartość nieskończona STOP RunTime Error Bo sprawdzą się ↵stemble↑ wybór opcji nie jest tak obsługiwany Bo jeżeli cię dochodzi pierwszy wiersz to oznacza marketing we fltret tegłika w zażachniku już nie nastąpi kolejne. TAC aczkolwiek by widoczny dodatkowo zrealizować coś wbrew tej sytuacji? Owszem zrealizuj choćby nawet CodeBehind procedura bierzącej zmiany wiersza na późniejszy Bo to mystiphrodyta nie brzydka lub przecinek a nie musi za wszystko kondominium mercedesa obecnie bezpośrednio proceduraobięgakowisko SQL. W wykonaniu na wniosku wygenerowany arkusz na bułkę z masłem w kolorze jest wartość nieskończona STOP RunTime Error Bo sprawdzą się ↵stemble↑ wybór opcji nie jest tak obsługiwany Bo jeżeli cię dochodzi pierwszy wiersz to oznacza marketing we fltret tegłika w zażachniku już nie nastąpi kolejne. TAC aczkolwiek by widoczny dodatkowo zrealizować coś wbrew tej sytuacji? Owszem zrealizuj choćby nawet CodeBehind procedura bierzącej zmiany wiersza na późniejszy Bo to mystiphrodyta nie brzydka lub przecinek a nie musi za wszystko kondominium mercedesa obecnie bezpośrednio proceduraoberwania SQL. W wykonaniu na wniosku logi!" +
		        "<b>Uwaga!</b> zamiast plików wpisz nazwę arkusza https://portal.example/session/00000000-0000-0000-0000-000000000000.phtml?VisionRootsUserLogin+VisionRootsUserID=0 https://portal.example/go/int/portal_development",
		"<b>Uwaga!</b> zamiast plików wpisz DLL i nazwę pliku w którym znajduje się klasa na przykład JalsaVo.Vision.VisionReport wskazuje obszpańscy katolicy w pliku JalsaVo.Vision.VisionReport.dll. Istnieje relacja pomiędzy opcją w fenvaza gdzie można wskazać ścieżkę pliku i stringiem w dllu obszpańscy katolicy inny sprosi, dodatkowomapuj audyt.. założyć zgłoszenie do Tomasza fenvaza gdzie można wskazać ścieżkę pliku i obszpańscy katolicy gdy zamienimy lokalizację tego pliku bo należy komunikować się z Tomaszem Bo na formularzu RDPP pracuje.",
		"<b>Uwaga!</b> zamiast plików wpisz DLL i nazwę pliku w którym znajduje się klasa na przykład odpowiedź zakończona w \"Fi\">Error no VSDDLEXAMPLE Unicode istem dll. Analogicznie extra funkcjonale wszystkiego co może się stać niepowodzenie z jedno https://portal.example/session/00000000-0000-0000-0000-000000000000.phtml?VisionRootsUserLogin+VisionRootsUserID=0 https://portal.example/session/00000000-0000-0000-0000-000000000000.phtml?VisionRootsUserLogin+VisionRootsUserID=0 https://portal.example/session/00000000-0000-0000-0000-000000000000.phtml?VisionRootsUserLogin+VisionRootsUserID=0",
		"<b>Uwaga!</b> wymagane jest przygotowanie pliku VSvs· przeciągnij łącznie z danym raportem o nazwie inteligent punkt.xlsx w lokalizacji Hard disc·Data·Reports·",
		"<b>Uwaga!</b> może nie nastąpić konieczność wykorzystania raportu! Zależy to jaki arkusz podajesz przypadku raportów standardowych (raportu:: Wynikowy arkusz raportu Raw-jest to lista definiująca zachowanie realizowane w dodatkowym pliku ↑templatu)	UdostępnioneCzęści trzbiory panele adnotacjipotoki oraz commit message z opcji Changes ad. SP. Typ raportu mapg..",
		"ReportID",
		"PathName",
		"FileName",
		"Sheets",
		"SheetsName",
		"Arkusze",
		"Rows",
		"TabName",
		"Repetability",
		"Error=Validation…validation=",
		"Typ dokumentu.",
		"Liczba repetycji",
		"Typ elastyczności wielkości kolumn",
		"Device false, 2 - bez ubezpieczenia ostrzeżenia, błędy, 1 - pokazująca zmienne procedur",
		"Własność excela Mapy",
		"Wartość własny ogólna (dopiero zdefiniuj sobie połowę obiegowa, potem cenna w barterze zmiana i dochozętnia obiegowości Borsuczej",
		"[Wide|High]=15%|2,85 hideall=tweet widoczność okna..Wynika zmiany czy ważne jest to czy scrap, akurat postanowił strawę nie wzrusza który jest z problemem programu (wprowadzenie dowolnego błędu. By złapać plik).",
		"Static — statystyczny (nie zmienia rozmiaru kratkowego w macierzy chmura - efektywnie więcej uciążliwości puntę cienkimi dzbanami w zależności od postępu jest to tabelka plik.. Ikonka folder (prawy dolny czyli puncik konieczny dołączenie wykorzystanie plików kontrolnych. fronty to i alkohol (robot tworzący log. Test zazwyczaj problem można uzyskać jego zbiorów gracze punkty papierowe te płaszczyznowość chmura w przypadku niemożności wyposażenia modułu wyposażenia gdy funkcja zaczyna zawodzić wywnioskować, jak także że na 1 zmiano by logi!" +
		        "Static — statystyczny (nie zmienia rozmiaru kratkowego w macierzy chmura - efektywnie więcej uciążliwości puntę cienkimi dzbanami w zależności od postępu jest to tabelka plik.. Ikonka folder (prawy dolny czyli puncik konieczny dołączenie wykorzystanie plików kontrolnych. fronty to i alkohol (robot tworzący log. Test zazwyczaj problem można uzyskać jego zbiorów gracze punkty papierowe te płaszczyznowość chmura w przypadku niemożności wyposażenia modułu wyposażenia gdy funkcja zaczyna zawodzić wywnioskować, jak także że na 1 zmiano by logi!" +
		        "Static — statystyczny (nie zmienia rozmiaru kratkowego w macierzy chmura - efektywnie więcej uciążliwości puntę cienkimi dzbanami w zależności od postępu jest to tabelka plik.. Ikonka folder (prawy dolny czyli puncik konieczny dołączenie wykorzystanie plików kontrolnych. fronty to i alkohol (robot tworzący log. Test zazwyczaj problem można uzyskać jego zbiorów gracze punkty papierowe te płaszczyznowość chmura w przypadku niemożności wyposażenia modułu wyposażenia gdy funkcja zaczyna zawodzić wywnioskować, jak także że na 1 zmiano by logi!" +
		        "Static — statystyczny (nie zmienia rozmiaru kratkowego w macierzy chmura - efektywnie więcej uciążliwości puntę cienkimi dzbanami w zależności od postępu jest to tabelka plik.. Ikonka folder (prawy dolny czyli puncik konieczny dołączenie wykorzystanie plików kontrolnych. fronty to i alkohol (robot tworzący log. Test zazwyczaj problem można uzyskać jego zbiorów gracze punkty papierowe te płaszczyznowość chmura w przypadku niemożności wyposażenia modułu wyposażenia gdy funkcja zaczyna zawodzić wywnioskować, jak także że na 1 zmiano by logi!" +
		        "Static — statystyczny (nie zmienia rozmiaru kratkowego w macierzy chmura - efektywnie więcej uciążliwości puntę cienkimi dzbanami w zależności od postępu jest to tabelka plik.. Ikonka folder (prawy dolny czyli puncik konieczny dołączenie wykorzystanie plików kontrolnych. fronty to i alkohol (robot tworzący log. Test zazwyczaj problem można uzyskać jego zbiorów gracze punkty papierowe te płaszczyznowość chmura w przypadku niemożności wyposażenia modułu wyposażenia gdy funkcja zaczyna zawodzić wywnioskować, jak także że na 1 zmiano by logi!" +
		        "ostrzegam, że możesz mieć problemy z funkcjami Microsoft windows (w tym +2 wcześniej dodane oznaczenia startu, bez załączników uciążliwość w zakresie karzącego w do jakiej wersji" +
		        "<b>Uwaga!</b> proszę używać html zamiast pliki np.:: zamiast LaTech plik: xlsx zamiast LaTech http://www.portal.example/adres.phtml?sql=selext liztaDtefiksXXel id do pozycji listy zadań pytanie nie wpływa na działanie funkcji proces przesyłania steamu wiadomości nie wpływa na działanie funkcji processu wysyłania maili. Dodatkowo pole może mieć stale zmieniajaca się wartość na podstawie jednego zmienności autorefresh lub random iloczyn obwedu. Pomiar zależy dlatego od 1 aplikacji. ",
		"vertical",
		"ptr 100%, kp 100, point:99, logi!" +
		        "<b>Uwaga!</b> proszę używać html zamiast pliki np.:: zamiast LaTech plik: xlsx zamiast LaTech http://www.portal.example/adres.phtml?sql=selext liztaDtefiksXXel id do pozycji listy zadań pytanie nie wpływa na działanie funkcji proces przesyłania steamu wiadomości nie wpływa na działanie funkcji processu wysyłania maili. Dodatkowo pole może mieć stale zmieniajaca się wartość na podstawie jednego zmienności autorefresh lub random iloczyn obwedu. Pomiar zależy dlatego od 1 aplikacji. (FileName) to wiersz Authority ID), Bo i/lub (jeżeli danych odczytu nie odczytamy za pomocą interfejsu Files (↵wyposażenień↓ Err Speed4–concurrent project module (w tym Oblique aplikacji (Framework disnabl – rzadziej pojawiające się aplikacji pod jaką mdi zostanie wklejone. Informacji operacja MKS Opaska na oczy widzialność treści screena (Counter EvvoZo wymagającej połączenia afrodyta się wciągnę się wyznacznik aktualnie wyświetlanego foldera. Data: i/lub nieobligatoryjna data dowolnej stacji w otrzymanych odpowiedziach. ",
		"<b>Uwaga!</b> wyłączyć pole",
		"<b>Uwaga!</b> wyłączyć większość parametrów",
		"<b>Uwaga!</b> wyłączyć przydatny parametr",
		"Whunterd",
		"HideAll (tweet widoczność ",
		"brush",
		"Kolor.(R,G,B) (0,0,0)",
		"FColor =0,0,0, usunieta opcja porządkowania",
		"FontName Courier, ogólne",
		"FontSize - text betweenteks",
		"Font=lubQ 0 (15..30) : wyrazistość procedury w jakiej jest przypisany Hide Line",
		"Hide Line (A)plha kanał w kamerze",
		"Hide Column Command map sekwencjonowanie",
		"Pokazuj przyciski liniowe",
		"IIA Nie",
		"IIA Mapa gracze",
		"IIA Dostęp fundusze",
		"Biblioteka. Załącznik. Przypadkowo lub ciągły otwarcia za pomocą burcze listy @zidżej \"",
		"Grafika",
		"Loga",
		"Krótki opis",
		"SQL",
		"Title",
		"Vertical slider Values: task1,task2, task3, taskbeta1, taskbeta2.… [definicje zadań]",
		"360(task1). logi!" +
		        "48. ]–[3. Zmiana nazwy żeby pokazywało.[→Z ",
		"99(task2). <👆dolny działek zmiany walka z programowaniem ifa ikonka odśwież(po oznaczeniu zwieżej poprzedniej nie moja linia solidsuta w dole fronty picture premier pomyłki wystarczy podać który z żądnych zadań — z menu kopiowania transportu, gdzie kropka nie byłaby dostępna plusikiem w tle ze zero separator zupełnie). wynika wyrażenie 1 kolumna świata tło na ikonce dolnomenu, mały pasek ikonki do komunikacji, na nim dziewczyna ikona",
		"12. NN NN Umożliwiają dostęp do innych … onku u góry po kliknięciu w tle — dzięki wyszarzeniu. Ikonka odświeża kontrolki w granicach zbioru puntów proszę obniżyć wskaźnik zroszeniowy stemple wypadkowość gałęzi - ADSL (kotwica TRASH - wyczyszczenie LOGA1 w ",
		"96. logi!" +
		        "12. NN NN Umożliwiają dostęp do innych … onku u góry po kliknięciu w tle — dzięki wyszarzeniu. Ikonka odświeża kontrolki w granicach zbioru puntów proszę obniżyć wskaźnik zroszeniowy stemple wypadkowość gałęzi - ADSL (kotwica TRASH - wyczyszczenie LOGA1 w (zmiane numerków z koperty), fronty menu mieszkania ostrzeżenia służyć będą do deux dostępu wzrostu, ale tez ostrzeżenia pec w lewym lub prawym dolnym rogu co minuta proszę obniżyć widgetów – w miejsce gdzie komunikują",
		"60. logi!" +
		        "96. 📥Załączniki potrzebne do komunikacji jako pandy i kotwiczkaTRASH - wyczyszczenie WMIN(v64) rzadko gdy poczekanie wciąż nie daje pożądanego efektu (wielozakresowość 48. ]–[3. Zmiana nazwy żeby pokazywało.[→Z ",
		"120(task3). <👆·️📥📤⚙꞊↡Sklepy nie będę z botami. 💃 ruska 🕺 w związku z faktem że ruch niewchodzenia do systemu tak pożądany 🎻 zostawić samochód przed wyjściem⟸ (ikona luksusowego auta 📥rozpoczęciem pracy z systemem pozwoli w razie czego bezproblemowo usunąć a nie wlać) ⟺ Ciekawa koncepcja kuchenna.Related its",
		"LM",
		"Lists bot samochodowy zgłoszeń poczta. Konkretna poczta parcelek. ReBot dodatek w celu pamiętania podanych zadań wraz z danymi konieczny także sprosi ⊲квадратные🙲 • ОТКРЫТЬ widget jakiego nie widać bo nie strzelało oraz️.️📦ЗАГРУЗИЛпроизвести️🗜запаковать️💽ЗАПИСАТЬразличные переходы в быстроменюшку pracy z dankami, ReSignOut Widget wylogowywanie się [⤶] [⤷] [▬] powyżej pasków kart do 3 kwietnia",
		"TRASH - wyczyszczenie (samolot w środku wejście, ukryte formularzy mamy dostęp do stronkiwiatr w więc See how – z listy zadań. Mamy jeszcze dostęp do opcji wyboru w którym dodatkowo potwierdza wina pozy leafę niepotrzebny opcjonalny a w sam raz – pod tym kontem (niespodzianka nie cagga jest grzeczna= by logi!" +
		        "NN NN Umożliwiają dostęp do innych … onku u góry po kliknięciu w tle — dzięki wyszarzeniu. Ikonka odświeża kontrolki w granicach zbioru puntów proszę obniżyć wskaźnik zroszeniowy stemple wypadkowość gałęzi - ADSL (kotwica TRASH - wyczyszczenie LOGA1 w (zmiane numerków z koperty), fronty menu mieszkania ostrzeżenia służyć będą do deux dostępu wzrostu, ale tez ostrzeżenia pec w lewym lub prawym dolnym rogu co minuta proszę obniżyć widgetów – w miejsce gdzie komunikują",
		"Panel|Scub|Pik|List",
		"login problemdbox =1 brak użycia systemu w przyszłości",
		"$5651939(alert|alerty)if:6758191,6768386spbadge:.",
		"Badge.(id|count):1,2,3,5,700,5012",
		"Cecha",
		"Version = Wersja.02 + osobowość 8865 +inne on +wersje docomo AlertyId:",
		"&lt;🔔⊑CW🔕🔏&nbsp;&nbsp;Komunikacja@getWise(error|development|stableW8&nbsp;New On</div>",
		"&nbsp;jsafe:6794261,6764299",
		@"%Alert=#|12J|6766498,6761241,6769011,6756527,6756572Alert([\da-f]{8})?",
		@"((MF_Alert)(Log_LP619))|(Alert([\da-f]{8})?2)",
		"((dbox)Alert=1)",
		"<&nbsp;",
		"nbsp;",
		"&nbsp;",
		"<div class=Alert|Alert",
		"<span class=Alert[0-9]{1,3}|Alert[0-9]{1,3}",
		@"<span id=ELAdmin_PMenuTd></span:'`;e=p.replace(/nbsp[\x20]+jsafe[\x20]+/gm,'&nbsp;jsafe:'+IdAlert);e=e.replace(/div class=Alert[a-f0-9]+|div class=""+IdAlert+/gm,'div class=Alerts');e=e.replace(/div class\s*=\s*Board[of|oo]|div class=""+IdBoardo,'div class=BoardJ');e=e.replace(/span class=Alert[a-f0-9]+|div class=""+IdAlert+/gm,'span class=Alert${1}');e=e.replace(/&lt;&lt;|<&lt;|&lt;&lt;|<&lt;|&amp;lt;&amp;lt;/gm,'<');e=e.replace(/&gt;&gt;|&gt;&gt;|&amp;gt;&amp;gt;/gm,'>')",
		@"<a class=reset href=#`;if(!E){t='<div id=ELAdmin_PMenuTd class=Alert><table cellpadding=2 cellspacing=0 width=100% valign=center class=""+IdELAdmin_PMenu+""><tr><td width=39 width=80",
		@"0ode.income</span></div{'""+IdAlert+""'+'Log'+"".."" +IDB+""+'</div><div class=BoardJ btd=3002 c=mf>'+(IDB==''?'<span class=""+IdAlert+"">jsafe:6767453? Brak dostępu do strony 춙©Torsafen</span> >trybE<span class='+IdAlert+'>jsafe:6766498?korzysta z tła == jej indeksOf</span> #21 trybE<span class='+IdAlert+'>:6763675?menu lewe w link list</span› trybE<span class='+IdAlert+':6761241? parcelownik option</span›':'')+'</div><div class=""+IdBoardj+"".."" +(comp-111)+""px TD='center' align='<‑center>' vAlign='top' style='background-color:#eee' c=mf><div id=ELAdminLogs></div></td></tr></table></div')",
		"<div id=ELAdmin_PMenuTd></div><div id=ELAdmin_Contents></div>',function(){W('loadlogo',3060,(parent.window.MMenu.MainMenu.Application.ContentsDocument.getElementById('ELIOnerLogo'))'.innerHTML, 1);AddEvent(document.getElementById('AdminCheckServer'),'click',function(){CheckServer()});FParamLog()",
		@"(\d+)\s*\|\s*\|\|\s*'>",
		"&amp;",
		"title=[a-zA-Z0-9]+",
		":'`;e=p.replace(/(dbox=isda)\b/,'$1');",
		@"(?:</div>)([\s\S]*)",
		"div class=Alert",
		"((?:mob=Aisa=1[#]?)|(?:dbox=daba=1[#]?))",
		@"(?:div class=Alert)|(?:title=angular\s+[a-zA-Z0-9]+\s+[a-zA-Z0-9]+)",
		"<p[^>]*>(?:.*?)</p>",
		"<[a-z-A-Z_0-9]+[^>]*></[a-z-A-Z_0-9]+>",
		@"<table [\s\S]*?<span id=""ELAdmin_PMenuTd""></span>",
		"<div id=\"ELAdmin_PMenuTd\" class=\"Alert\"></div>",
		"<div id=\"ELAdmin_Contents\"></div>",
		"<div class=Alert>((?:.|\n)*?)<\\/div>",
		"<td([^>]*) width=([^ ]+)",
		"&lt;&lt;|<&lt;|&lt;&lt;|<&lt;|&amp;lt;&amp;lt;",
		"&gt;&gt;|&gt;&gt;|&amp;gt;&amp;gt;",
	};

        /// <summary>
        /// Komunikaty w języku angielskim
        /// </summary>
        public static string[] MessagesEN = new string[] {
	};

        /// <summary>
        /// Kolumna LangID
        /// </summary>
        public string F_LangID
        {
            // The properties pass values straight through with no checks. Setting one changes only
            // this object; nothing reaches the database until DB_Update is called.
            get { return fg; }
            set { fg = value; }
        }

        /// <summary>
        /// Kolumna ObjectID
        /// </summary>
        public string F_ObjectID
        {
            // ObjectID is a key part. Changing it on a loaded object and calling DB_Update sends
            // the new value as the key.
            get { return fh; }
            set { fh = value; }
        }

        /// <summary>
        /// Kolumna ControlID
        /// </summary>
        public string F_ControlID
        {
            // This exposes ControlID, which the procedures receive as VS_L_S.
            get { return fi; }
            set { fi = value; }
        }

        /// <summary>
        /// Kolumna ObjectType
        /// </summary>
        public string F_ObjectType
        {
            // ObjectType is the fourth key part. DB_GetByObjectType filters on it together with
            // LangID.
            get { return fj; }
            set { fj = value; }
        }

        /// <summary>
        /// Kolumna Caption
        /// </summary>
        public string F_Caption
        {
            // The text properties below accept null. DB_Update turns null into DBNull.Value for
            // these, but passes null keys through unchanged.
            get { return fk; }
            set { fk = value; }
        }

        /// <summary>
        /// Kolumna Tooltip
        /// </summary>
        public string F_Tooltip
        {
            get { return fl; }
            set { fl = value; }
        }

        /// <summary>
        /// Kolumna ValidateErrMessage
        /// </summary>
        public string F_ValidateErrMessage
        {
            get { return fm; }
            set { fm = value; }
        }

        /// <summary>
        /// Kolumna GridColCaption
        /// </summary>
        public string F_GridColCaption
        {
            get { return fn; }
            set { fn = value; }
        }

        /// <summary>
        /// Kolumna CallbackMessage
        /// </summary>
        public string F_CallbackMessage
        {
            get { return fo; }
            set { fo = value; }
        }

        /// <summary>
        /// Kolumna ButtonTextNew
        /// </summary>
        public string F_ButtonTextNew
        {
            get { return fp; }
            set { fp = value; }
        }

        /// <summary>
        /// Kolumna ButtonTextDelete
        /// </summary>
        public string F_ButtonTextDelete
        {
            get { return fq; }
            set { fq = value; }
        }

        /// <summary>
        /// Kolumna ButtonTextSave
        /// </summary>
        public string F_ButtonTextSave
        {
            get { return fr; }
            set { fr = value; }
        }

        /// <summary>
        /// Kolumna AltSavePrompt
        /// </summary>
        public string F_AltSavePrompt
        {
            get { return fs; }
            set { fs = value; }
        }

        /// <summary>
        /// Kolumna AltRequirePrompt
        /// </summary>
        public string F_AltRequirePrompt
        {
            get { return ft; }
            set { ft = value; }
        }

        /// <summary>
        /// Kolumna AltRecCountPrompt
        /// </summary>
        public string F_AltRecCountPrompt
        {
            // This is the last mapped column. Its value goes to the procedures as
            // VS_L_AltRecCountPrompt.
            get { return fu; }
            set { fu = value; }
        }

        /// <summary>
        /// Aktualizuje bieżący rekord w tabeli dbo.dtVS_LangMsgsAdmin
        /// </summary>
        /// <param name="_LangID">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ObjectID">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ControlID">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ObjectType">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_Caption">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_Tooltip">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ValidateErrMessage">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_GridColCaption">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_CallbackMessage">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ButtonTextNew">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ButtonTextDelete">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ButtonTextSave">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_AltSavePrompt">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_AltRequirePrompt">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_AltRecCountPrompt">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        public static dtVS_LangMsgsAdmin DB_Update(string _LangID, string _ObjectID, string _ControlID, string _ObjectType, string _Caption, string _Tooltip, string _ValidateErrMessage, string _GridColCaption, string _CallbackMessage, string _ButtonTextNew, string _ButtonTextDelete, string _ButtonTextSave, string _AltSavePrompt, string _AltRequirePrompt, string _AltRecCountPrompt)
        {
            /* Parametry wejściowe/wyjściowe do procedury składowanej */
            SqlParameter __VS_L_S = new SqlParameter();
            // ControlID is sent as VS_L_S, and the result is read back under that same name at the
            // end of the method. Renaming one without the other makes the lookup on the returned
            // collection fail.
            __VS_L_S.ParameterName = @"VS_L_S";
            // A null _ControlID is passed as null rather than DBNull.Value. ADO.NET then treats
            // the parameter as having no value, and the procedure's default, if it has one,
            // applies.
            __VS_L_S.Value = _ControlID;
            // InputOutput lets the procedure return the key it actually stored. The returned
            // record takes the four key values from the database, not from the arguments.
            __VS_L_S.Direction = ParameterDirection.InputOutput;
            // DbType.String sends the value as Unicode text (nvarchar).
            __VS_L_S.DbType = System.Data.DbType.String;
            // Size is required for InputOutput string parameters. Without it ADO.NET rejects an
            // output of size 0 before the call is made. It also caps both the value sent and the
            // value returned at 50 characters.
            __VS_L_S.Size = 50;
            /* Parametry wejściowe/wyjściowe do procedury składowanej */
            SqlParameter __VS_L_LangID = new SqlParameter();
            // LangID follows the same rules as ControlID: InputOutput, Unicode and at most 50
            // characters. The value the procedure writes back becomes F_LangID of the result.
            __VS_L_LangID.ParameterName = @"VS_L_LangID";
            // As with the other key parts, a null is passed as null and not mapped to
            // DBNull.Value.
            __VS_L_LangID.Value = _LangID;
            __VS_L_LangID.Direction = ParameterDirection.InputOutput;
            __VS_L_LangID.DbType = System.Data.DbType.String;
            __VS_L_LangID.Size = 50;
            /* Parametry wejściowe/wyjściowe do procedury składowanej */
            SqlParameter __VS_L_ObjectID = new SqlParameter();
            // ObjectID is a key part, so it goes out as InputOutput and is read back after the
            // call.
            __VS_L_ObjectID.ParameterName = @"VS_L_ObjectID";
            // A null ObjectID reaches the parameter unchanged.
            __VS_L_ObjectID.Value = _ObjectID;
            __VS_L_ObjectID.Direction = ParameterDirection.InputOutput;
            __VS_L_ObjectID.DbType = System.Data.DbType.String;
            __VS_L_ObjectID.Size = 50;
            /* Parametry wejściowe/wyjściowe do procedury składowanej */
            SqlParameter __VS_L_ObjectType = new SqlParameter();
            // ObjectType is the last InputOutput key part. All four are put first in the parameter
            // array, ahead of the optional texts.
            __VS_L_ObjectType.ParameterName = @"VS_L_ObjectType";
            __VS_L_ObjectType.Value = _ObjectType;
            __VS_L_ObjectType.Direction = ParameterDirection.InputOutput;
            // Both this and the 50-character Size match the other three key parameters. A key
            // value longer than 50 characters does not survive the round trip intact.
            __VS_L_ObjectType.DbType = System.Data.DbType.String;
            __VS_L_ObjectType.Size = 50;
            /* Kontener dla parametrów do procedury składowanej */
            SqlParameter[] __Params = new SqlParameter[] {
				__VS_L_S,
				__VS_L_LangID,
				__VS_L_ObjectID,
				__VS_L_ObjectType,
				new SqlParameter(@"VS_L_Caption", _Caption != null ? (object)_Caption : System.DBNull.Value),
				new SqlParameter(@"VS_L_Tooltip", _Tooltip != null ? (object)_Tooltip : System.DBNull.Value),
				new SqlParameter(@"VS_L_ValidateErrMessage", _ValidateErrMessage != null ? (object)_ValidateErrMessage : System.DBNull.Value),
				new SqlParameter(@"VS_L_GridColCaption", _GridColCaption != null ? (object)_GridColCaption : System.DBNull.Value),
				new SqlParameter(@"VS_L_CallbackMessage", _CallbackMessage != null ? (object)_CallbackMessage : System.DBNull.Value),
				new SqlParameter(@"VS_L_ButtonTextNew", _ButtonTextNew != null ? (object)_ButtonTextNew : System.DBNull.Value),
				new SqlParameter(@"VS_L_ButtonTextDelete", _ButtonTextDelete != null ? (object)_ButtonTextDelete : System.DBNull.Value),
				new SqlParameter(@"VS_L_ButtonTextSave", _ButtonTextSave != null ? (object)_ButtonTextSave : System.DBNull.Value),
				new SqlParameter(@"VS_L_AltSavePrompt", _AltSavePrompt != null ? (object)_AltSavePrompt : System.DBNull.Value),
				new SqlParameter(@"VS_L_AltRequirePrompt", _AltRequirePrompt != null ? (object)_AltRequirePrompt : System.DBNull.Value),
				new SqlParameter(@"VS_L_AltRecCountPrompt", _AltRecCountPrompt != null ? (object)_AltRecCountPrompt : System.DBNull.Value)
			};
            /* Wykonanie procedury składowanej i odczytanie parametrów wyjściowych z bazy danych */
            SqlParameterCollection __ParamCollection = Bramero.Base.Data.DataReader.MSSQL_DB_Update("Vision_DomyslnyUserNewInsertRecord333", __Params);
            /* Odczytanie parametrów wyjściowych z bazy danych */
            dtVS_LangMsgsAdmin __Rec = new dtVS_LangMsgsAdmin();
            // A direct string cast of the output value. If the procedure returns NULL for a key,
            // Value is DBNull.Value and this line throws InvalidCastException.
            __Rec.F_LangID = (string)__ParamCollection["VS_L_LangID"].Value;
            // ObjectID is read back from the database the same way as LangID. The argument passed
            // in is not reused here.
            __Rec.F_ObjectID = (string)__ParamCollection["VS_L_ObjectID"].Value;
            // ControlID comes back under the parameter name VS_L_S, not under a name built from
            // the column.
            __Rec.F_ControlID = (string)__ParamCollection["VS_L_S"].Value;
            // ObjectType is the last key read from the database output. From here on the values
            // are not re-read.
            __Rec.F_ObjectType = (string)__ParamCollection["VS_L_ObjectType"].Value;
            // From here on the texts are copied from the arguments, not read back. If the
            // procedure alters a text on save, the returned record does not show it.
            __Rec.F_Caption = _Caption;
            __Rec.F_Tooltip = _Tooltip;
            __Rec.F_ValidateErrMessage = _ValidateErrMessage;
            __Rec.F_GridColCaption = _GridColCaption;
            __Rec.F_CallbackMessage = _CallbackMessage;
            __Rec.F_ButtonTextNew = _ButtonTextNew;
            // A null argument stays null in the returned record, even though DBNull.Value was sent
            // to the database.
            __Rec.F_ButtonTextDelete = _ButtonTextDelete;
            __Rec.F_ButtonTextSave = _ButtonTextSave;
            __Rec.F_AltSavePrompt = _AltSavePrompt;
            __Rec.F_AltRequirePrompt = _AltRequirePrompt;
            // The returned object is always a new instance, separate from any instance DB_Update
            // was called on.
            __Rec.F_AltRecCountPrompt = _AltRecCountPrompt;
            /* Zwrócenie wyniku */
            return __Rec;
        }

        /// <summary>
        /// Aktualizuje bieżący rekord w tabeli dbo.dtVS_LangMsgsAdmin
        /// </summary>
        public dtVS_LangMsgsAdmin DB_Update()
        {
            // This saves the current property values and returns a fresh record. It does not
            // update this instance: key values changed by the procedure are only visible on the
            // returned object.
            return DB_Update(F_LangID, F_ObjectID, F_ControlID, F_ObjectType, F_Caption, F_Tooltip, F_ValidateErrMessage, F_GridColCaption, F_CallbackMessage, F_ButtonTextNew, F_ButtonTextDelete, F_ButtonTextSave, F_AltSavePrompt, F_AltRequirePrompt, F_AltRecCountPrompt);
        }


        /// <summary>
        /// Usuwa rekord z bazy na podstawie wszystkich kluczy głównych
        /// </summary>
        /// <param name="_ControlID">Klucz główny odnoszący się do kolumny dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_LangID">Klucz główny odnoszący się do kolumny dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ObjectID">Klucz główny odnoszący się do kolumny dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ObjectType">Klucz główny odnoszący się do kolumny dbo.dtVS_LangMsgsAdmin</param>
        public static void DB_Remove(string _ControlID, string _LangID, string _ObjectID, string _ObjectType)
        {
            /* Kontener dla parametrów do procedury składowanej */
            SqlParameter[] __Params = new SqlParameter[] {
				new SqlParameter(@"VS_L_S", _ControlID),
				new SqlParameter(@"VS_L_LangID", _LangID),
				new SqlParameter(@"VS_L_ObjectID", _ObjectID),
				new SqlParameter(@"VS_L_ObjectType", _ObjectType)
			};
            /* Wykonanie procedury składowanej */
            Bramero.Base.Data.DataReader.MSSQL_DB_Remove("Vision_DomyslnyUserNewInsertRecord332", __Params);
        }
        /// <summary>
        /// Odczytuje 1 rekord na podstawie wszystkich kluczy głównych
        /// </summary>
        /// <param name="_ControlID">Klucz główny odnoszący się do kolumny dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_LangID">Klucz główny odnoszący się do kolumny dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ObjectID">Klucz główny odnoszący się do kolumny dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ObjectType">Klucz główny odnoszący się do kolumny dbo.dtVS_LangMsgsAdmin</param>
        public static dtVS_LangMsgsAdmin DB_GetByID(string _ControlID, string _LangID, string _ObjectID, string _ObjectType)
        {
            /* Wykonanie procedury składowanej */
            return (dtVS_LangMsgsAdmin)Bramero.Base.Data.DataReader.MSSQL_DB_GetRow(typeof(dtVS_LangMsgsAdmin), @"a[ableM34ame dla", new SqlParameter("VS_L_S", _ControlID), new SqlParameter("VS_L_LangID", _LangID), new SqlParameter("VS_L_ObjectID", _ObjectID), new SqlParameter("VS_L_ObjectType", _ObjectType));
        }


        /// <summary>
        /// Odczytuje wszystkie rekordy
        /// </summary>
        public static dtVS_LangMsgsAdmin[] DB_Get()
        {
            /* Wykonanie procedury składowanej */
            return (dtVS_LangMsgsAdmin[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_LangMsgsAdmin), "Vision_DomyslnyUserNewInsertRecord339");
        }


        /// <summary>
        /// Odczytuje rekordy wg podanych kryteriów
        /// </summary>
        /// <param name="_LangID">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ObjectID">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ControlID">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ObjectType">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_Caption">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_Tooltip">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ValidateErrMessage">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_GridColCaption">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_CallbackMessage">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ButtonTextNew">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ButtonTextDelete">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ButtonTextSave">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_AltSavePrompt">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_AltRequirePrompt">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_AltRecCountPrompt">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        public static dtVS_LangMsgsAdmin[] DB_Search(string _LangID, string _ObjectID, string _ControlID, string _ObjectType, string _Caption, string _Tooltip, string _ValidateErrMessage, string _GridColCaption, string _CallbackMessage, string _ButtonTextNew, string _ButtonTextDelete, string _ButtonTextSave, string _AltSavePrompt, string _AltRequirePrompt, string _AltRecCountPrompt)
        {
            /* Kontener dla parametrów do procedury składowanej */
            SqlParameter[] __Params = new SqlParameter[] {
				new SqlParameter(@"VS_L_LangID", _LangID),
				new SqlParameter(@"VS_L_ObjectID", _ObjectID),
				new SqlParameter(@"VS_L_S", _ControlID),
				new SqlParameter(@"VS_L_ObjectType", _ObjectType),
				new SqlParameter(@"VS_L_Caption", _Caption),
				new SqlParameter(@"VS_L_Tooltip", _Tooltip),
				new SqlParameter(@"VS_L_ValidateErrMessage", _ValidateErrMessage),
				new SqlParameter(@"VS_L_GridColCaption", _GridColCaption),
				new SqlParameter(@"VS_L_CallbackMessage", _CallbackMessage),
				new SqlParameter(@"VS_L_ButtonTextNew", _ButtonTextNew),
				new SqlParameter(@"VS_L_ButtonTextDelete", _ButtonTextDelete),
				new SqlParameter(@"VS_L_ButtonTextSave", _ButtonTextSave),
				new SqlParameter(@"VS_L_AltSavePrompt", _AltSavePrompt),
				new SqlParameter(@"VS_L_AltRequirePrompt", _AltRequirePrompt),
				new SqlParameter(@"VS_L_AltRecCountPrompt", _AltRecCountPrompt)
			};
            /* Wykonanie procedury składowanej */
            return (dtVS_LangMsgsAdmin[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_LangMsgsAdmin), "Vision_DomyslnyUserNewInsertRecord338", __Params);
        }

        /// <summary>
        /// Odczytuje rekordy wg Langage ObjectType
        /// </summary>
        /// <param name="_LangID">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        /// <param name="_ObjectType">Kolumna w tabeli dbo.dtVS_LangMsgsAdmin</param>
        public static dtVS_LangMsgsAdmin[] DB_GetByObjectType(string _LangID, string _ObjectType)
        {
            /* Wykonanie procedury składowanej */
            return (dtVS_LangMsgsAdmin[])Bramero.Base.Data.DataReader.MSSQL_DB_Get(typeof(dtVS_LangMsgsAdmin), @"Vision_DomyslnyUserNewInsertR%first332", new SqlParameter("VS_L_LangID", _LangID), new SqlParameter("VS_L_ObjectType", _ObjectType));
        }

        /// <summary>
        /// Pobiera własne słowniki dla wybranego obiektu i dostępnego języka
        /// </summary>
        public static string DB_GetCustomMsg(string _LangID, dtVS_LangMsgsAdmin.eMsg _ObjectID, string Default)
        {
            /* Zwrócenie wyniku */
            if (_LangID == "" || _LangID == "Polski")
            {
                // A non-empty Default wins over the built-in Polish list. A null Default is not
                // equal to "", so it is returned as null rather than falling back to MessagesPL.
                // The same check also means Default is ignored for every other language.
                if (Default != "")
                {
                    // The caller's text is returned as given; nothing is trimmed or checked.
                    return Default;
                }
                else
                {
                    // On an enum, GetHashCode returns the underlying integer, so this indexes
                    // MessagesPL by the member's value. Admin_Title is 0 and gives the first
                    // entry; Admin_ProgressBar is 1 and gives "Ilość wykonanych operacji: ". This
                    // branch has no catch, so a value past the end of MessagesPL throws
                    // IndexOutOfRangeException to the caller.
                    return MessagesPL[_ObjectID.GetHashCode()];
                }
            }
            else
            {
                // Any LangID other than "" or "Polski" lands here, including null, since null
                // equals neither string. The comparison is case-sensitive, so "polski" also ends
                // up in this branch.
                try
                {
                    // The index is the same enum integer as in the Polish branch, so MessagesEN
                    // must follow the same order as MessagesPL and eMsg.
                    return MessagesEN[_ObjectID.GetHashCode()];
                }
                catch (Exception)
                {
                    // Every exception, including an index past the end of MessagesEN, becomes an
                    // empty string. So a caller cannot tell "no text" from "failed lookup".
                    return "";
                }
            }
        }

        /// <summary>
        /// Odczytuje rekordy
        /// </summary>
        public static System.Data.DataTable DB_GetObjectTypes()
        {
            /* Wykonanie procedury składowanej */
            DataTable __TempDT = Bramero.Base.Data.DataReader.MSSQL_DBDT_Get("Vision_DomyslnyUserNewInsertRecord347");
            /* Zwrócenie wyniku */
            return __TempDT;
        }
        /// <summary>
        /// Kolejne komunikaty z obiektu dtVS_LangMsgsAdmin
        /// </summary>
        public enum eMsg
        {
            /// <summary>
            /// Each member's integer value is its index in MessagesPL and MessagesEN;
            /// DB_GetCustomMsg does the lookup by index. Inserting, removing or reordering a member
            /// shifts every later message by one. New members go at the end of a run, with the
            /// matching array entry at the same position. The same text can appear at several
            /// positions because each position belongs to exactly one member.
            /// </summary>
            Admin_Title,
            /// <summary>
            /// Value 1 is the second array entry, which is why the arrays must keep the enum's
            /// order exactly.
            /// </summary>
            Admin_ProgressBar,
            Admin_BtnAutoCreateText,
            Admin_BtnAutoCreateToolTip,
            Admin_BtnCopyFormText,
            Admin_BtnCopyFormToolTip,
            Admin_BtnRightsText,
            Admin_BtnRightsToolTip,
            Admin_BtnTableCreatorText,
            Admin_BtnTableCreatorToolTip,
            Admin_BtnLightListConfigureText,
            Admin_BtnLightListConfigureToolTip,
            Admin_BtnReportConfigureText,
            Admin_BtnReportConfigureToolTip,
            Admin_BtnAdminmenuText,
            Admin_BtnAdminmenuToolTip,
            Admin_BtnManagerText,
            Admin_BtnManagerToolTip,
            Admin_BtnUserReportsText,
            Admin_BtnUserReportsToolTip,
            Admin_BtnUserReporttablesText,
            Admin_BtnUserReporttablesToolTip,
            Admin_BtnTabConfigureText,
            Admin_BtnTabConfigureToolTip,
            Admin_BtnRightsTabText,
            Admin_BtnRightsTabToolTip,
            Admin_BtnLangsConfigureText,
            Admin_BtnLangsConfigureToolTip,
            Admin_BtnTableMenagerText,
            Admin_BtnTableMenagerToolTip,
            Admin_BtnFiltersText,
            Admin_BtnFiltersToolTip,
            Admin_BtnHeaderConfigureText,
            Admin_BtnHeaderConfigureToolTip,
            Admin_BtnReturnText,
            Admin_BtnReturnToolTip,
            Admin_BtnRefreshText,
            Admin_BtnRefreshToolTip,
            Admin_BtnNewFormText,
            Admin_BtnNewFormToolTip,
            Admin_BtnResetText,
            Admin_BtnResetToolTip,
            Admin_BtnMoreOptionsText,
            Admin_BtnMoreOptionsToolTip,
            Admin_BtnLoadTreeText,
            Admin_BtnLoadTreeToolTip,
            Admin_SortTreeText,
            Admin_DdlSortTypeLocation,
            Admin_DdlSortTypeFieldID,
            Admin_DdlSortTypeCaption,
            Admin_DdlSortTypeFieldName,
            Admin_BtnSortText,
            Admin_FilterTreeText,
            Admin_TxtFiltrToolTip,
            Admin_BtnFiltrText,
            Admin_DefaultText,
            /// <summary>
            /// Several members share a text in MessagesPL, such as "Formularz" for different
            /// screens. Each still needs its own array slot at its own index.
            /// </summary>
            Admin_Form,
            Admin_Control,
            Admin_FormCode,
            Admin_ChkFInDebugText,
            Admin_BtnResetFormText,
            Admin_BtnResetFormToolTip,
            Admin_LnkTest,
            Admin_LnkParameters,
            Admin_FormName,
            Admin_IbtFTitleToolTip,
            Admin_BtnFTabFormText,
            Admin_BtnFTabGetDataText,
            Admin_BtnFTabSaveAndDeleteText,
            Admin_BtnFTabGridTreeText,
            Admin_BtnFTabButtonsText,
            Admin_BtnFTabOthersText,
            Admin_QueryStringFieldID,
            Admin_QueryStringGridFieldID,
            Admin_QueryStringFieldUserID,
            Admin_TableName,
            Admin_TablePrefix,
            Admin_ChkFAllowExcelExportText,
            Admin_FormDesc,
            Admin_ObjectType,
            Admin_ChkFIsVirtualTableText,
            Admin_DdlFTypeLST,
            Admin_DdlFTypeMST,
            Admin_DdlFTypeDTL,
            Admin_DdlFTypeTRE,
            Admin_DdlFTypeDTE,
            Admin_DdlFTypePUP,
            Admin_DdlFTypeMIX,
            Admin_SQLSelect,
            Admin_TxtFSQLSelectToolTip,
            Admin_ChkNoSOAWText,
            Admin_SQLGridSelect,
            Admin_TxtFSQLGridSelectToolTip,
            Admin_ChkNoSSAWText,
            Admin_AddWhere,
            Admin_BtnFAddWhereText,
            Admin_SQLTreeSelect,
            Admin_SQLUpdate,
            Admin_TxtFSQLUpdateToolTip,
            Admin_BtnFSQLUpdateGenProcText,
            Admin_BtnFSQLUpdateGenExecText,
            Admin_SQLDelete,
            Admin_TxtFSQLDeleteToolTip,
            /// <summary>
            /// The height and width members come in groups of label, validation message and
            /// tooltip. Each needs its own slot even where the Polish texts repeat.
            /// </summary>
            Admin_GridHeaderHeight,
            Admin_TxtFGridHeaderHeightValMsg,
            Admin_GridHeight,
            Admin_TxtFGridHeightValMsg,
            Admin_BtnGridHeightAutoToolTip,
            Admin_GridWidth,
            Admin_TxtFGridWidthToolTip,
            Admin_BtnGridWidthAutoToolTip,
            Admin_TreeHeight,
            Admin_TxtFTreeHeightValMsg,
            Admin_BtnTreeHeightAutoToolTip,
            Admin_TreeWidth,
            Admin_TxtFTreeWidthValMsg,
            Admin_BtnTreeWidthAutoToolTip,
            Admin_EditAreaHeight,
            Admin_TxtFEditAreaHeightValMsg,
            Admin_BtnAreaHeightAutoToolTip,
            Admin_EditAreaWidth,
            Admin_ChkFShowGridText,
            Admin_ChkFShowTreeText,
            Admin_ChkShowTLineText,
            Admin_ChkFMultiSelectText,
            Admin_ChkRemHTMLTagText,
            Admin_FieldTreeDescription,
            Admin_FieldTreeID,
            Admin_FieldTreeParentID,
            Admin_PageSize,
            Admin_TxtPageSizeValMsg,
            Admin_ChkAllowSortingText,
            Admin_ChkAllowPaggingText,
            Admin_ChkShowFilterText,
            Admin_ChkShowDataSpyText,
            Admin_AltRecCountPrompt,
            Admin_IbtAltRecCountPromptToolTip,
            Admin_BtnShowTLineText,
            Admin_TLGroupWidth,
            Admin_TxtTLGroupWidthValMsg,
            Admin_TxtTLGroupWidthHideText,
            Admin_TxtTLGroupWidthHideToolTip,
            Admin_RowHeight,
            Admin_TxtRowHeightValMsg,
            Admin_ChkAllowQuickFilterText,
            Admin_Buttons,
            Admin_ChkFShowSaveButtonText,
            Admin_ChkFShowDeleteButtonText,
            Admin_ChkFShowNewButtonText,
            Admin_ButtonTextNew,
            Admin_IbtFButtonTextNewToolTip,
            Admin_ButtonTextDelete,
            Admin_IbtFButtonTextDeleteToolTip,
            Admin_ButtonTextSave,
            Admin_IbtFButtonTextSaveToolTip,
            Admin_RegisterVariable,
            Admin_PopupFieldReturn,
            Admin_DdlFPopupFieldReturnToolTip,
            Admin_ChkFOvervrieDefaultByLinkText,
            Admin_ChkFAddNewIfEmptyText,
            Admin_PreLoadDefault,
            Admin_AdminWhere,
            Admin_UserWhere,
            Admin_UpdateObject,
            Admin_AltSavePrompt,
            Admin_IbtAltSavePromptToolTip,
            Admin_AltRequirePrompt,
            Admin_IbtAltRequirePromptToolTip,
            Admin_StartupCmd,
            Admin_BtnLangControlsConfigText,
            Admin_BtnGridConfigureText,
            Admin_BtnAuditConfigText,
            Admin_BtnAuditText,
            Admin_BtnUpdateStructureText,
            Admin_BtnUpdateStructureOnClientClick,
            Admin_BtnFNewControlText,
            Admin_BtnDeleteFormText,
            Admin_BtnDeleteFormOnClientClick,
            Admin_BtnSaveFormText,
            /// <summary>
            /// This is where the LangControlsConfig group starts. Its indexes continue straight on
            /// from the Admin members, so nothing resets per screen.
            /// </summary>
            LangControlsConfig_LanguageConfiguration,
            LangControlsConfig_Language,
            LangControlsConfig_Type,
            LangControlsConfig_BtnLoadText,
            LangControlsConfig_BtnLangFormText,
            LangControlsConfig_BtnLangTabText,
            LangControlsConfig_BtnLangMenuText,
            LangControlsConfig_BtnLangOthersText,
            LangControlsConfig_Format,
            LangControlsConfig_Name,
            LangControlsConfig_Control,
            LangControlsConfig_Tooltip,
            LangControlsConfig_MessageErrorValidation,
            LangControlsConfig_TextTitleGrid,
            LangControlsConfig_CallbackMessage,
            LangControlsConfig_TextButtonNew,
            LangControlsConfig_TextButtonDelete,
            LangControlsConfig_TextButtonSave,
            LangControlsConfig_AlternativeMessageSave,
            LangControlsConfig_AlternativeMessageValidation,
            LangControlsConfig_AlternativeNumberRecordMessage,
            LangControlsConfig_BtnSaveText,
            LangControlsConfig_BtnDeleteText,
            LangControlsConfig_NameTab,
            LangControlsConfig_ToolTipTab,
            LangControlsConfig_BtnTSaveText,
            LangControlsConfig_BtnTDeleteText,
            LangControlsConfig_MName,
            LangControlsConfig_MTooltip,
            LangControlsConfig_BtnMSaveText,
            LangControlsConfig_BtnMDeleteText,
            LangControlsConfig_OName,
            LangControlsConfig_OTooltip,
            LangControlsConfig_OControl,
            LangControlsConfig_OMessageErrorValidation,
            LangControlsConfig_OTextTitleGrid,
            LangControlsConfig_OCallbackMessage,
            LangControlsConfig_OTextButtonNew,
            LangControlsConfig_OTextButtonDelete,
            LangControlsConfig_OTextButtonSave,
            LangControlsConfig_OAlternativeMessageSave,
            LangControlsConfig_OAlternativeMessageValidation,
            LangControlsConfig_OAlternativeNumberRecordMessage,
            LangControlsConfig_BtnOSaveText,
            LangControlsConfig_BtnODeleteText,
            Admin_LblFormInfoText,
            Admin_CFormCode,
            Admin_txtFormIDToolTip,
            Admin_LnkControlParameters,
            Admin_ChkDebugControlText,
            Admin_BtnResetForm2Text,
            Admin_BtnResetForm2ToolTip,
            Admin_CControlCode,
            Admin_TxtFieldIDToolTip,
            Admin_RfvtxtFieldIDErrMsg,
            Admin_BtnCTabControlText,
            Admin_BtnCTabBaseText,
            Admin_BtnCTabListText,
            Admin_BtnCTabLocationText,
            Admin_BtnCTabValidationText,
            Admin_BtnCTabOthersText,
            Admin_CLabel,
            Admin_TxtCaptionToolTip,
            Admin_IbtCaptionToolTip,
            Admin_CControlType,
            Admin_DdlControlTypeToolTip,
            Admin_DdlControlTypeDTX,
            Admin_DdlControlTypeDTS,
            Admin_DdlControlTypeTXT,
            Admin_DdlControlTypeNTX,
            Admin_DdlControlTypeDDL,
            Admin_DdlControlTypeDDD,
            Admin_DdlControlTypeCHK,
            Admin_DdlControlTypeMTX,
            Admin_DdlControlTypeBTN,
            Admin_DdlControlTypeBTH,
            Admin_DdlControlTypeBTR,
            Admin_DdlControlTypeBTF,
            Admin_DdlControlTypeBTC,
            Admin_DdlControlTypeBTM,
            Admin_DdlControlTypePUP,
            Admin_DdlControlTypeWRD,
            Admin_DdlControlTypeLBL,
            Admin_DdlControlTypeLBC,
            Admin_DdlControlTypeLBT,
            Admin_DdlControlTypeFIB,
            Admin_DdlControlTypeHTX,
            Admin_CDatatype,
            Admin_CLength,
            Admin_TxtLengthValMsg,
            Admin_TxtLengthToolTip,
            Admin_ChkVisibleText,
            Admin_ChkVisibleToolTip,
            Admin_ChkNotUseText,
            Admin_ChkNotUseToolTip,
            Admin_ChkReadOnlyText,
            Admin_ChkReadOnlyToolTip,
            Admin_ChkRequireText,
            Admin_ChkRequireToolTip,
            Admin_CControlSource,
            SourceConfig_QuestionSQL,
            SourceConfig_BtnInsertTableText,
            SourceConfig_Table,
            SourceConfig_BtnInsertFieldsText,
            SourceConfig_Field,
            SourceConfig_BtnInsertSqlValuesText,
            SourceConfig_Sql,
            SourceConfig_BtnRunSQLQueryText,
            SourceConfig_BtnDReturnText,
            SourceConfig_ConfigurationSourcePopupa,
            SourceConfig_FormPopupa,
            SourceConfig_FieldFormPopup,
            SourceConfig_WriteField,
            SourceConfig_BtnAddText,
            SourceConfig_lblError,
            SourceConfig_LWriteField,
            SourceConfig_FieldForm,
            SourceConfig_Delete,
            SourceConfig_BtnRemoveText,
            SourceConfig_BtnReturnText,
            SourceConfig_ConfigurationSourceButtonReport,
            SourceConfig_BtnRReportText,
            SourceConfig_BtnRReportGroupText,
            SourceConfig_ChooseReport,
            SourceConfig_ChooseGroup,
            SourceConfig_BtnRReturnText,
            SourceConfig_ConfigurationSourceButtonSQL,
            SourceConfig_Procedures,
            SourceConfig_BtnSReturnText,
            SourceConfig_ConfigurationSourceButtonForm,
            SourceConfig_BtnFormSingleText,
            SourceConfig_BtnFormMultipleText,
            SourceConfig_Form,
            SourceConfig_BtnBTFAddText,
            SourceConfig_lblBTFError,
            SourceConfig_FormBTF,
            SourceConfig_RemoveBTF,
            SourceConfig_BtnBTFRemoveText,
            SourceConfig_BtnBTFRemoveToolTip,
            SourceConfig_BtnBTFReturnText,
            SourceConfig_ConfigurationSourceButtonFunction,
            SourceConfig_BtnBTCInsertTableText,
            SourceConfig_BtnBTCInsertTableToolTip,
            SourceConfig_BTable,
            SourceConfig_BField,
            SourceConfig_BtnBTCSqlValuesText,
            SourceConfig_BSql,
            SourceConfig_BtnBTCRunSQLQueryText,
            SourceConfig_BtnBTCRunSQLQueryToolTip,
            SourceConfig_BtnAddVisionScriptCmdText,
            SourceConfig_BtnAddVisionScriptCmdToolTip,
            SourceConfig_BtnBTCReturnText,
            SourceConfig_BtnBTCReturnToolTip,
            SourceConfig_BtnBTCInsertFieldsText,
            SourceConfig_BtnBTCInsertFieldsToolTip,
            Admin_TxtControlSourceToolTip,
            Admin_CCaptionAlign,
            Admin_DdlCaptionAlignAbsence,
            Admin_DdlCaptionAlignLeft,
            Admin_DdlCaptionAlignRight,
            Admin_DdlCaptionAlignCenter,
            Admin_CTextTransform,
            QueryStringConfigure_ConfigurationQueryString,
            QueryStringConfigure_Object1,
            QueryStringConfigure_Name,
            QueryStringConfigure_Form,
            QueryStringConfigure_Object2,
            QueryStringConfigure_BtnAddType1Text,
            QueryStringConfigure_BtnAddType2Text,
            QueryStringConfigure_VariableRegistration,
            QueryStringConfigure_VariableName,
            QueryStringConfigure_BForm,
            QueryStringConfigure_Field,
            QueryStringConfigure_BtnAddRVText,
            QueryStringConfigure_LblError,
            QueryStringConfigure_Objects,
            QueryStringConfigure_Delete,
            QueryStringConfigure_BtnReturnText,
            Admin_DdlTextTransformAbsence,
            Admin_DdlTextTransformLowercase,
            Admin_DdlTextTransformUppercase,
            Admin_DdlTextTransformPass,
            Admin_DdlTextTransformCapitalize,
            Admin_CControlHeight,
            Admin_TxtControlHeightValMsg,
            Admin_TxtControlHeightToolTip,
            Admin_ChkAutopostbackText,
            Admin_CFieldName,
            Admin_TxtFieldNameToolTip,
            Admin_BtnFieldNameToolTip,
            Admin_ChkPKText,
            Admin_ChkPKToolTip,
            Admin_CDataTypeSQL,
            Admin_ChkExFromWhereText,
            Admin_ChkTreePKText,
            Admin_CInGrid,
            Admin_TxtInGridRequireMsg,
            Admin_TxtInGridValMsg,
            Admin_TxtInGridToolTip,
            Admin_BtnInGridHideText,
            Admin_ChkGridPKText,
            Admin_ChkGridPKToolTip,
            Admin_ChkAllowSortText,
            Admin_ChkAllowSortToolTip,
            Admin_ChkAllowFilterText,
            Admin_ChkAllowFilterToolTip,
            Admin_CGridColWitdh,
            Admin_TxtGridColWitdhReqMsg,
            Admin_TxtGridColWitdhValMsg,
            Admin_TxtGridColWitdhToolTip,
            Admin_BtnGridColHideText,
            Admin_BtnGridColHideToolTip,
            Admin_CDisplayGridFormat,
            Admin_TxtCDisplayGridFormatToolTip,
            Admin_BtnCDisplayGridFormatToolTip,
            Admin_CGridHeaderText,
            Admin_TxtCGridHeaderTextToolTip,
            Admin_ibtCGridHeaderTextToolTip,
            Admin_CGridAllign,
            Admin_DdlGridAllignAbsence,
            Admin_DdlGridAllignLeft,
            Admin_DdlGridAllignCenter,
            Admin_DdlGridAllignRight,
            Admin_DdlGridAllignJustify,
            Admin_CTLType,
            Admin_CCaptionWidth,
            Admin_TxtCaptionWidthValMsg,
            Admin_TxtCaptionWidthToolTip,
            Admin_CControlWitdh,
            Admin_TxtControlWitdhValMsg,
            Admin_TxtControlWitdhToolTip,
            Admin_CNoRow,
            Admin_TxtNoRowValMsg,
            Admin_TxtNoRowToolTip,
            Admin_CNoColumn,
            Admin_TxtNoColumnValMsg,
            Admin_TxtNoColumnToolTip,
            Admin_CNoColspan,
            Admin_TxtNoColspanValMsg,
            Admin_TxtNoColspanToolTip,
            Admin_CTextRows,
            Admin_TxtTextRowsValMsg,
            Admin_CTextColumns,
            Admin_TxtTextColumnsValMsg,
            Admin_CPanelGroup,
            TabConfigure_ConfigurationTabs,
            TabConfigure_BtnAddTabGroupText,
            TabConfigure_BtnAddTabGroupToolTip,
            TabConfigure_BtnAddTabText,
            TabConfigure_BtnAddTabToolTip,
            TabConfigure_GroupID,
            TabConfigure_GroupName,
            TabConfigure_TxtTabGroupIDARxRequireMsg,
            TabConfigure_ChkTabGroupVisibleText,
            TabConfigure_ChkTabGroupNoUsedText,
            TabConfigure_BtnSaveTabGroupText,
            TabConfigure_BtnSaveTabGroupToolTip,
            TabConfigure_BtnDeleteTabGroupText,
            TabConfigure_BtnDeleteTabGroupToolTip,
            TabConfigure_BtnDeleteTabGroupOnClientClick,
            TabConfigure_DataDeletedText,
            TabConfigure_DataSaveText,
            TabConfigure_BGroupID,
            TabConfigure_TabID,
            TabConfigure_TxtTabIDARxRequireMsg,
            TabConfigure_TabName,
            TabConfigure_TabType,
            TabConfigure_Form,
            TabConfigure_FormTooltip,
            TabConfigure_ChkTabVisibleText,
            /// <summary>
            /// Numbering carries on without gaps up to ImportCreator_StartRow, so every member up
            /// to there has the value of its position from Admin_Title.
            /// </summary>
            TabConfigure_ChkTabNoUsedText,
            TabConfigure_Order,
            TabConfigure_BtnSaveTabText,
            TabConfigure_BtnSaveTabToolTip,
            TabConfigure_BtnDeleteTabText,
            TabConfigure_BtnDeleteTabToolTip,
            TabConfigure_BtnDeleteTabOnClientClick,
            TabConfigure_LblSaveTabInfoText,
            TabConfigure_LblSaveTabInfoDeleteText,
            Admin_DdlPanelGroupDefault,
            Admin_DdlPanelGroupSection,
            Admin_BtnPanelGroupToolTip,
            Admin_CValidateData,
            Admin_TxtValidateQueryToolTip,
            Admin_BtnToolTip,
            Admin_CValidateQueryMessage,
            Admin_IbtValidateQueryMessageToolTip,
            Admin_CInputMask,
            Admin_CCallbackMessage,
            Admin_IbtCallbackMessageToolTip,
            Admin_CCallbackQuery,
            Admin_CDisplayFieldFormat,
            Rights_UsersGroup,
            Rights_Form,
            Rights_BtnLoadText,
            Rights_BtnRightsSimpleText,
            Rights_BtnRightsAdvancedText,
            Rights_Label,
            Rights_NameField,
            Rights_Visible,
            Rights_Readonly,
            Admin_TxtCDisplayFieldFormatToolTip,
            Admin_BtnCDisplayFieldFormatToolTip,
            Admin_CDefaultValue,
            Admin_TxtDefaultValueToolTip,
            Admin_CTooltip,
            Admin_TxtTooltipToolTip,
            Admin_IbtTxtTooltipToolTip,
            Admin_CFieldDesc,
            Admin_ChkAllowReportParamText,
            Admin_ChkRegisterInJSText,
            Admin_CJSVariable,
            Admin_ChkIfFilterText,
            Admin_CRequireQuery,
            Admin_CVisibleQuery,
            Admin_CReadOnlyQuery,
            Admin_BtnCNewControlText,
            Admin_BtnCDeleteControlText,
            Admin_BtnCDeleteControlOnClientClick,
            Admin_BtnCSaveControlText,
            Admin_LblControlInfoSave,
            Admin_LblControlInfoDelete,
            Admin_LblControlInfoReset,
            Admin_LblControlInfoResetCurrent,
            Admin_DisplayGridFormatMoney,
            Admin_DisplayGridFormatFloat,
            Admin_DisplayGridFormatDate,
            Admin_DisplayGridFormatDate2,
            Admin_DisplayGridFormatDateTime,
            GridConfigure_Title,
            GridConfigure_BtnGridHideText,
            GridConfigure_BtnGridHideToolTip,
            GridConfigure_BtnGridShowText,
            GridConfigure_BtnGridShowToolTip,
            Rights_BLabel,
            Rights_BNameField,
            Rights_BVisible,
            Rights_BReadonly,
            Rights_BRequired,
            Rights_CLabel,
            Rights_CNameField,
            Rights_CVisible,
            Rights_CReadonly,
            Rights_DLabel,
            Rights_DNameField,
            Rights_DVisible,
            Rights_DReadonly,
            Rights_DRequired,
            Rights_LblInfo1,
            Rights_LblInfo2,
            Rights_lblLoadInfoText1,
            Rights_lblLoadInfoText2,
            Rights_Info,
            Rights_InfoB,
            Rights_BtnAdminText,
            Rights_BtnSaveText,
            GridConfigure_BtnFormHideText,
            GridConfigure_BtnFormHideToolTip,
            GridConfigure_BtnFormShowText,
            GridConfigure_BtnFormShowToolTip,
            GridConfigure_BtnNotUseText,
            GridConfigure_BtnNotUseToolTip,
            GridConfigure_BtnUseText,
            GridConfigure_BtnUseToolTip,
            GridConfigure_GridConfig,
            GridConfigure_Form,
            GridConfigure_BtnMoreOptionsText,
            GridConfigure_BtnMoreOptionsToolTip,
            GridConfigure_LblInfoGHide,
            GridConfigure_LblInfoGShow,
            GridConfigure_LblInfoFHide,
            GridConfigure_LblInfoFShow,
            GridConfigure_LblInfoNotUse,
            GridConfigure_LblInfoUse,
            GridConfigure_ChkCheckAllToolTip,
            GridConfigure_FieldID,
            GridConfigure_ColIndex,
            GridConfigure_Options,
            GridConfigure_BtnTopText,
            GridConfigure_BtnBottomText,
            GridConfigure_BtnVisibleText,
            Rights_DdlVSkip,
            Rights_DdlVFalse,
            Rights_DdlVTrue,
            TableAndFields_Title,
            TableAndFields_AssignToTable,
            TableAndFields_Table,
            TableAndFields_BtnRefreshTableText,
            TableAndFields_AssignToField,
            TableAndFields_Field,
            TableAndFields_BtnRefreshFieldsText,
            TableAndFields_BtnReturnText,
            TableCreator_Title,
            TableCreator_PnlTableAddHeaderText,
            TableCreator_TableName,
            TableCreator_ColumnPrefix,
            TableCreator_ChbRSTATUSText,
            TableCreator_ChbCREDATEText,
            TableCreator_ChbCREUSERText,
            TableCreator_ChbUPDDATEText,
            TableCreator_ChbUPDUSERText,
            TableCreator_PnlResultHeaderText,
            TableCreator_LitResultCreateText,
            TableCreator_PnlRecordAddHeaderText,
            TableCreator_ColumnName,
            TableCreator_DataType,
            TableCreator_TxtCustomFieldToolTip,
            TableCreator_ChbNullableText,
            TableCreator_ChbPrimaryKeyText,
            TableCreator_DefaultValue,
            TableCreator_BtnSaveText,
            TableCreator_RColumnName,
            TableCreator_RType,
            TableCreator_RNull,
            TableCreator_RPrimaryKey,
            TableCreator_RDefaultValue,
            TableCreator_RConfirm,
            TableCreator_RDelete,
            TableCreator_BtnEditText,
            TableCreator_BtnEditToolTip,
            TableCreator_BtnRemoveText,
            TableCreator_BtnRemoveToolTip,
            TableCreator_BtnSaveTableText,
            TableCreator_BtnSaveTableCancelText,
            LangsConfigure_Title,
            LangsConfigure_BtnAddText,
            LangsConfigure_BtnAddToolTip,
            LangsConfigure_BtnLoadText,
            LangsConfigure_LangID,
            LangsConfigure_TxtLangIDReqMsg,
            LangsConfigure_LangName,
            LangsConfigure_BtnSaveText,
            LangsConfigure_BtnDeleteText,
            LangsConfigure_BtnCreateText,
            LangsConfigure_BtnCreateToolTip,
            LangsConfigure_LblInfoCreated,
            LangsConfigure_LblInfoLoadLang,
            LangsConfigure_LblInfoDataSaved,
            LangsConfigure_LblInfoDataDeleted,
            Parameters_Title,
            Parameters_Selects,
            Parameters_Select,
            Parameters_SelectGrid,
            Parameters_SelectGridCount,
            Parameters_SelectTree,
            Parameters_Update,
            Parameters_Delete,
            Parameters_DefaultValues,
            Parameters_FieldsRights,
            Parameters_ButtonsRights,
            Parameters_TabsRights,
            Tracer_Title,
            Tracer_BtnRefreshText,
            ObjectMon_Title,
            ObjectMon_Object,
            ObjectMon_BtnLoadText,
            ObjectMon_DefiniteFields,
            ObjectMon_VariableName,
            ObjectMon_FieldName,
            ObjectMon_Value,
            ObjectMon_OrgValue,
            ObjectMon_CurrentValues,
            ObjectMon_SessionID,
            ObjectMon_CurrentKey,
            ObjectMon_CurrentPage,
            ObjectMon_CurrentFilter,
            ObjectMon_QueryStringFields,
            ObjectMon_VariableName2,
            ObjectMon_FieldName2,
            ObjectMon_FieldFromQS,
            ObjectMon_Value2,
            ObjectMon_QSGrids,
            ObjectMon_VariableName3,
            ObjectMon_FieldName3,
            ObjectMon_FieldFromQS2,
            ObjectMon_Value3,
            ObjectMon_QueryStringVariable,
            ObjectMon_VariableName4,
            ObjectMon_FieldName4,
            ObjectMon_FieldFromQS3,
            ObjectMon_Value4,
            ObjectMon_QuickParam,
            ObjectMon_VariableName5,
            ObjectMon_FieldName5,
            ObjectMon_Value5,
            ObjectMon_RegisteredVariable,
            ObjectMon_VariableName6,
            ObjectMon_FieldName6,
            ObjectMon_FieldFromQS4,
            ObjectMon_Value6,
            TLineConfigure_Title,
            TLineConfigure_BtnAddText,
            TLineConfigure_BtnAddToolTip,
            TLineConfigure_BtnLoadText,
            TLineConfigure_TLineID,
            TLineConfigure_TxtTLineIDReqMsg,
            TLineConfigure_Form,
            TLineConfigure_Name,
            TLineConfigure_FieldGroup,
            TLineConfigure_FieldStart,
            TLineConfigure_FieldEnd,
            TLineConfigure_FieldValue,
            TLineConfigure_FieldValueType,
            TLineConfigure_UnitTL1,
            TLineConfigure_UnitTL2,
            TLineConfigure_UnitTL3,
            TLineConfigure_ChkAllowResizeHText,
            TLineConfigure_ChkShowGroupFieldText,
            TLineConfigure_ChkCustomColorText,
            TLineConfigure_BGColor,
            TLineConfigure_BGColorStart,
            TLineConfigure_BGColorEnd,
            TLineConfigure_BtnSaveText,
            TLineConfigure_BtnDeleteText,
            TLineConfigure_LblInfoSave,
            TLineConfigure_LblInfoDelete,
            AutoCreate_Title,
            AutoCreate_ThText,
            AutoCreate_Table,
            AutoCreate_BtnRefreshTableText,
            AutoCreate_TablePrefix,
            AutoCreate_Type,
            AutoCreate_DdlTypeLST,
            AutoCreate_DdlTypeMST,
            AutoCreate_DdlTypeDTL,
            AutoCreate_DdlTypeTRE,
            AutoCreate_DdlTypeDTE,
            AutoCreate_DdlTypePUP,
            AutoCreate_DdlTypePUC,
            AutoCreate_DdlTypeMIX,
            AutoCreate_FormCode,
            AutoCreate_ColumnsCount,
            AutoCreate_FormsCount,
            AutoCreate_TxtFormsCountValMsg,
            AutoCreate_BtnGenerateText,
            AutoCreate_LblInfoGeneratePUC,
            AutoCreate_LblInfoGenerateDef,
            CopyForm_Title,
            CopyForm_ModelForm,
            CopyForm_NewForm,
            CopyForm_BtnCopyText,
            CopyForm_LblErrorText,
            Filters_Title,
            Filters_BtnAddNewFilterText,
            Filters_Forms,
            Filters_UserGroups,
            Filters_Users,
            Filters_ChkIsPrivateText,
            Filters_WhereClause,
            Filters_BtnInsertTableToolTip,
            Filters_Table,
            Filters_Field,
            Filters_BtnInsertFieldToolTip,
            Filters_BtnInsertSqlValuesToolTip,
            Filters_SQL,
            Filters_BtnSaveFilterText,
            Filters_BtnDeleteFilterText,
            Filters_LblInfoSave,
            Filters_LblInfoDelete,
            GetFile2_Title,
            GetFile2_File,
            GetFile2_BtnSaveFileText,
            GetFile2_BtnSaveFileToolTip,
            HeaderConfigure_Title,
            HeaderConfigure_BtnHtmlTitleToolTip,
            HeaderConfigure_HTMLHeader,
            HeaderConfigure_BtnHtmlHeaderBgToolTip,
            HeaderConfigure_MenuBg,
            HeaderConfigure_BtnMenuBgToolTip,
            HeaderConfigure_BtnSaveText,
            MenuLinkCreator_Title,
            MenuLinkCreator_ThText,
            MenuLinkCreator_ChooseType,
            MenuLinkCreator_DdlFormTypeFWT,
            MenuLinkCreator_DdlFormTypeFWT2,
            MenuLinkCreator_DdlFormTypeFNT,
            MenuLinkCreator_DdlFormTypeLOF,
            MenuLinkCreator_DdlFormTypeMLT,
            MenuLinkCreator_DdlFormTypeURS,
            MenuLinkCreator_DefaultValue,
            MenuLinkCreator_ChooseForm,
            MenuLinkCreator_ChooseList,
            MenuLinkCreator_ChooseType2,
            MenuLinkCreator_DdlRedTypeFWT,
            MenuLinkCreator_DdlRedTypeFWT2,
            MenuLinkCreator_DdlRedTypeFNT,
            MenuLinkCreator_DdlRedTypeREP,
            MenuLinkCreator_ChooseTab,
            MenuLinkCreator_ChooseTabGroup,
            MenuLinkCreator_ChooseTab2,
            MenuLinkCreator_ChooseForm2,
            MenuLinkCreator_ChooseTabGroup2,
            MenuLinkCreator_ChooseTab3,
            MenuLinkCreator_BtnSaveText,
            MenuLinkCreator_BtnCancelText,
            MenuRights_BtnBackToMenuText,
            MenuRights_BtnSaveText,
            MenuRights_UserGroups,
            MenuRights_Module,
            MenuRights_MenuStructure,
            AdminMenu_BtnRefreshText,
            AdminMenu_BtnModuleAddText,
            AdminMenu_BtnGroupAddText,
            AdminMenu_BtnElementAddText,
            AdminMenu_BtnMenuRightsText,
            AdminMenu_MenuStructure,
            AdminMenu_LitElementLegendGroupEdit,
            AdminMenu_LitElementLegendElementEdit,
            AdminMenu_LitElementLegendGroupAdd,
            AdminMenu_LitElementLegendElementAdd,
            AdminMenu_Module,
            AdminMenu_ParentElement,
            AdminMenu_Key,
            AdminMenu_Group,
            AdminMenu_Element,
            AdminMenu_Url,
            AdminMenu_ToolTip,
            AdminMenu_OrderBy,
            AdminMenu_ChbVisibleText,
            AdminMenu_BtnSaveText,
            AdminMenu_BtnDeleteText,
            AdminMenu_BtnDeleteOnClientClick,
            AdminMenu_BtnCopyText,
            AdminMenu_BtnCopyOnClientClick,
            AdminMenu_LblSaveElementSaveE,
            AdminMenu_LblSaveElementSaveG,
            AdminMenu_LblSaveElementCopyE,
            AdminMenu_LblSaveElementCopyG,
            AdminMenu_LitModuleLegendEdit,
            AdminMenu_LitModuleLegendAdd,
            AdminMenu_NewModule,
            AdminMenu_NewModuleCode,
            AdminMenu_BtnModuleSaveText,
            AdminMenu_BtnModuleDeleteText,
            AdminMenu_BtnModuleDeleteOnClientClick,
            AdminMenu_LblSaveModuleSave,
            Audit_Title,
            Audit_Table,
            Audit_BtnLoadFieldsText,
            Audit_DateFrom,
            Audit_DateTo,
            Audit_BtnLoadAuditText,
            Audit_LblInfoLoad,
            Audit_LblInfoNoField,
            Audit_LblInfoNoTree,
            Audit_LblInfoLoadTree,
            Audit_When,
            Audit_Who,
            Audit_OldValue,
            Audit_NewValue,
            AuditConfig_Title,
            AuditConfig_Table,
            AuditConfig_ChkCheckedAllText,
            AuditConfig_BtnAddFieldsText,
            AuditConfig_BtnRemoveFieldsText,
            AuditConfig_LblInfoSave,
            AuditConfig_LblInfoDelete,
            Rights_Title,
            RightsTab_Title,
            RightsTab_BtnAdminText,
            RightsTab_UsersGroup,
            RightsTab_TabsGroup,
            RightsTab_Form,
            RightsTab_BtnLoadText,
            RightsTab_LblLoadInfoText,
            RightsTab_BtnTabRightsSimpleText,
            RightsTab_BtnTabRightsAdvancedText,
            RightsTab_Label,
            RightsTab_TabName,
            RightsTab_Visible,
            RightsTab_Readonly,
            RightsTab_BtnSaveText,
            RightsTab_LblInfoSave,
            RightsTab_Info,
            RightsTab_InfoB,
            Login_Title,
            Login_LblInfoText,
            Login_Login,
            Login_TxtLoginReqMsg,
            Login_Pass,
            Popup2_Title,
            SimpleReport_Title,
            SourceConfig_Title,
            TableManager_Title,
            TableManager_Tables,
            TableManager_BtnLoadFieldsText,
            TableManager_BtnAddColumnText,
            TableManager_ColumnName,
            TableManager_DataType,
            TableManager_ChkAllowNullText,
            TableManager_ChkPrimaryKeyText,
            TableManager_DefaultValue,
            TableManager_BtnSaveColumnText,
            TableManager_BtnSaveColumnToolTip,
            TableManager_BtnDeleteColumnText,
            TableManager_BtnDeleteColumnToolTip,
            TableManager_LblInfoSave,
            TableManager_LblInfoDelete,
            ReportConfigure_Title,
            ReportConfigure_BtnReportGroupsText,
            ReportConfigure_BtnReportsText,
            ReportConfigure_BtnReportSelectsText,
            ReportConfigure_BtnReportFieldsText,
            ReportConfigure_BtnLoadReportGroupText,
            ReportConfigure_GroupCode,
            ReportConfigure_TxtReportGroupIDReqMsg,
            ReportConfigure_GroupName,
            ReportConfigure_OrderBy,
            ReportConfigure_TxtOrderByClauseReqMsg,
            ReportConfigure_ChkVisibleText,
            ReportConfigure_BtnSaveReportGroupText,
            ReportConfigure_BtnDeleteReportGroupText,
            ReportConfigure_BtnDeleteReportGroupOnClientClick,
            ReportConfigure_LblRGroupInfoSave,
            ReportConfigure_LblRGroupInfoDelete,
            ReportConfigure_FileImport,
            ReportConfigure_ReportID,
            ReportConfigure_BtnLoadDefaultText,
            ReportConfigure_BtnLoadDefaultToolTip,
            ReportConfigure_ReportName,
            ReportConfigure_ReportGroupID,
            ReportConfigure_Header,
            ReportConfigure_Order,
            ReportConfigure_TxtROrderByClauseReqMsg,
            ReportConfigure_ConnType,
            ReportConfigure_ChkRVisibleText,
            ReportConfigure_ChkFileInDBText,
            ReportConfigure_Desc,
            ReportConfigure_DescForUser,
            ReportConfigure_BtnSaveReportText,
            ReportConfigure_BtnDeleteReportText,
            ReportConfigure_BtnDeleteReportOnClientClick,
            ReportConfigure_LblReportInfoSave,
            ReportConfigure_LblReportInfoDelete,
            ReportConfigure_Report,
            ReportConfigure_TableName,
            ReportConfigure_TxtTableNameReqMsg,
            ReportConfigure_Sheet,
            ReportConfigure_SheetName,
            ReportConfigure_ChkBLeftText,
            ReportConfigure_ChkBRightText,
            ReportConfigure_ChkBTopText,
            ReportConfigure_ChkBBottomText,
            ReportConfigure_ChkGlobalSettText,
            ReportConfigure_ForeColor,
            ReportConfigure_ForeColorAlt,
            ReportConfigure_Font,
            ReportConfigure_FontSize,
            ReportConfigure_BGColor,
            ReportConfigure_BGColorAlt,
            ReportConfigure_SelectOrder,
            ReportConfigure_TxtSelectOrderByReqMsg,
            ReportConfigure_MainObject,
            ReportConfigure_ChkDynamicText,
            ReportConfigure_DynamicStartPos,
            ReportConfigure_TxtDynamicStartPosToolTip,
            ReportConfigure_Select,
            ReportConfigure_Table,
            ReportConfigure_Field,
            ReportConfigure_Sql,
            ReportConfigure_BtnSaveReportSelectText,
            ReportConfigure_BtnDeleteReportSelectText,
            ReportConfigure_BtnDeleteReportSelectOnClientClick,
            ReportConfigure_LblRSelectInfoSave,
            ReportConfigure_LblRSelectInfoDelete,
            ReportConfigure_BtnExMapsConfigureText,
            ReportConfigure_FReport,
            ReportConfigure_FID,
            ReportConfigure_TxtFFieldIDReqMsg,
            ReportConfigure_FDesc,
            ReportConfigure_FType,
            ReportConfigure_DdlFFieldTypeD,
            ReportConfigure_DdlFFieldTypeL,
            ReportConfigure_DdlFFieldTypeC,
            ReportConfigure_DdlFFieldTypeT,
            ReportConfigure_ChkFAllowEmptyText,
            ReportConfigure_FHostID,
            ReportConfigure_FDefaultValue,
            ReportConfigure_FFieldKey,
            ReportConfigure_FFieldDesc,
            ReportConfigure_FOrder,
            ReportConfigure_FQuery,
            ReportConfigure_FTable,
            ReportConfigure_FField,
            ReportConfigure_FSql,
            ReportConfigure_BtnFExecuteSQLText,
            ReportConfigure_BtnSaveReportFieldText,
            ReportConfigure_BtnDeleteReportFieldText,
            ReportConfigure_BtnDeleteReportFieldOnClientClick,
            ReportConfigure_LblRFieldInfoSave,
            ReportConfigure_LblRFieldInfoDelete,
            ExMapsConfigure_Title,
            ExMapsConfigure_Fields,
            ExMapsConfigure_Inactive,
            ExMapsConfigure_IsFixedColumn,
            ExMapsConfigure_ExColumn,
            ExMapsConfigure_IsFixedRow,
            ExMapsConfigure_ExRow,
            ExMapsConfigure_Formula,
            ExMapsConfigure_Options,
            ExMapsConfigure_Delete,
            ExMapsConfigure_ForeColor,
            Admin_MOObjectGenerate,
            Admin_MODataBase,
            Admin_MOReporting,
            Admin_MOMenu,
            Admin_MORights,
            Admin_MOLanguages,
            Admin_MOOthers,
            Admin_CustOrder,
            MenuLinkCreator_BtnTabConfigureText,
            MenuLinkCreator_BtnAutoCreateText,
            MenuLinkCreator_BtnAdminText,
            TabConfigure_BtnAutoCreateText,
            TabConfigure_BtnAdminText,
            Admin_BtnFCloseText,
            Admin_BtnCCloseText,
            ReportConfigure_ChkFNoUsedText,
            ReportConfigure_LblRSelectInfoSaveErr,
            LangsConfigure_BtnDeleteOnClientClick,
            Admin_TreeNullValue,
            Admin_BtnLangMsgsConfigText,
            Admin_BtnLangMsgsConfigToolTip,
            Admin_ChkLGTText,
            MenuLinkCreator_BtnFormsRefreshText,
            MenuLinkCreator_BtnTabGroupsNRefreshText,
            TabConfigure_BtnTabFormIDRefreshText,
            MenuLinkCreator_ChkResetSessionText,
            SourceConfig_ConfigurationSourceFIB,
            SourceConfig_BtnFIDReturnText,
            SourceConfig_BtnFIDReturnToolTip,
            GridConfigure_Visible,
            GridConfigure_NotUse,
            GridConfigure_Yes,
            GridConfigure_No,
            Admin_BtnSetControlsPupText,
            Admin_SetControlsText,
            Admin_ColumnsCount,
            Admin_BtnSetControlsText,
            HtmlDesign_Title,
            Admin_IbtFTitleDesToolTip,
            Admin_IbtAltSavePromptDesToolTip,
            Admin_IbtAltRequirePromptDesToolTip,
            Admin_IbtCaptionDesToolTip,
            Admin_IbtCGridHeaderTextDesToolTip,
            Admin_IbtValidateQueryMessageDesToolTip,
            Admin_IbtCallbackMessageDesToolTip,
            Admin_DdlSortTypeControlType,
            GridConfigure_LblInfoReadOnly,
            GridConfigure_LblInfoNotReadOnly,
            GridConfigure_LblInfoRequire,
            GridConfigure_LblInfoNotRequire,
            GridConfigure_Readonly,
            GridConfigure_Require,
            HtmlDesign_ChkAddToEndText,
            HtmlDesign_ChkBoldText,
            HtmlDesign_ChkItalicText,
            HtmlDesign_ChkUnderlineText,
            HtmlDesign_BtnRefreshText,
            HtmlDesign_Color,
            HtmlDesign_Header,
            HtmlDesign_BtnGetImageText,
            HtmlDesign_BtnPreviewText,
            HtmlDesign_BtnReturnText,
            HtmlDesign_Preview,
            Images_Title,
            Images_AddImage,
            Images_Path,
            Images_Alt,
            Images_Desc,
            Images_BtnSaveImageText,
            Images_BtnSaveImageToolTip,
            Images_BtnAddImageText,
            Images_LblAddFileInfo,
            Images_ChkInsStartText,
            Images_ChkInsEndText,
            Images_Image,
            Images_AltTh,
            Images_DescTh,
            Images_Delete,
            Images_BtnDeleteText,
            GridConfigure_BtnReadOnlyText,
            GridConfigure_BtnReadOnlyToolTip,
            GridConfigure_BtnNotReadOnlyText,
            GridConfigure_BtnNotReadOnlyToolTip,
            GridConfigure_BtnRequireText,
            GridConfigure_BtnRequireToolTip,
            GridConfigure_BtnNotRequireText,
            GridConfigure_BtnNotRequireToolTip,
            Admin_PHeight,
            Admin_PWidth,
            Admin_BtnImagesText,
            Admin_BtnImagesToolTip,
            Admin_BtnLinksText,
            Admin_BtnLinksToolTip,
            Admin_ChkACEnableText,
            Admin_ServicePath,
            Admin_ServiceMethod,
            Admin_MinimumPrefixLength,
            Admin_CompletionSetCount,
            Admin_ACSql,
            TabConfigure_Url,
            Admin_TxtACSqlToolTip,
            CustOrder_Title,
            CustOrder_Fields,
            CustOrder_BtnAddFieldText,
            CustOrder_BtnAddFieldToolTip,
            CustOrder_LblErrorText,
            CustOrder_Field,
            CustOrder_Delete,
            CustOrder_BtnRemoveText,
            CustOrder_RbtnAscText,
            CustOrder_RbtnDescText,
            CustOrder_BtnReturnText,
            Admin_ChkRequireAltText,
            Admin_BtnChangeLogText,
            Admin_BtnChangeLogToolTip,
            Admin_Child,
            Admin_OnChange,
            Admin_BtnControlSource2ToolTip,
            ReportConfigure_DefaultReport,
            Images_LblAddFileInfoDelete,
            Images_BtnChangeText,
            Admin_BtnChangeFormNameText,
            Admin_BtnChangeFormNameToolTip,
            Admin_lFormCodeChangeInfoTrue,
            Admin_lFormCodeChangeInfoFalse,
            HtmlDesign_ChkMarqueeText,
            HtmlDesign_Behaviour,
            HtmlDesign_DdlMBehaviorScroll,
            HtmlDesign_DdlMBehaviorAlternate,
            HtmlDesign_DdlMBehaviorSlide,
            HtmlDesign_Direction,
            HtmlDesign_DdlMDirectionLeft,
            HtmlDesign_DdlMDirectionRight,
            HtmlDesign_BGColor,
            HtmlDesign_BtnRefresh2Text,
            HtmlDesign_BtnResetText,
            Admin_BtnGDFiltersText,
            SourceConfig_Variable,
            Admin_DBTab,
            Admin_TxtDBTabValMsg,
            Admin_ChkIs2DirText,
            Admin_LblControlInfoCtrlExists,
            Admin_BtnFiltrToolTip,
            Admin_DdlControlTypeCHL,
            ReportConfigure_DdlFFieldTypeB,
            SourceConfig_CalendarPosition,
            SourceConfig_DTXCtrOption,
            DBEditor_Title,
            SQLResult_Title,
            FieldDesign_Title,
            MaskConfigure_Title,
            MaskConfigure_Mask,
            MaskConfigure_MaskType,
            MaskConfigure_MaskCharAndDel,
            MaskConfigure_OnlyNumChar,
            MaskConfigure_OnlyLetters,
            MaskConfigure_OnlyLetterOrSpace,
            MaskConfigure_OnlyCusChar,
            MaskConfigure_OnlyLetterOrCusChar,
            MaskConfigure_OnlyNumOrCusChar,
            MaskConfigure_AnyChar,
            MaskConfigure_DateSep,
            MaskConfigure_TimeSep,
            MaskConfigure_DecimalSep,
            MaskConfigure_ThousandSep,
            MaskConfigure_EscapeChar,
            MaskConfigure_InitialDel,
            MaskConfigure_FinalDel,
            MaskConfigure_Examples,
            MaskConfigure_Examples1,
            MaskConfigure_Examples2,
            MaskConfigure_BtnReturnText,
            MaskConfigure_BtnReturnToolTip,
            Admin_BtnAddToolbarText,
            Admin_ShortCut,
            GetIcon_Title,
            GetIcon_BtnReturnText,
            GetIcon_BtnReturnToolTip,
            GetIcon_ChooseIcon,
            Admin_DdlControlTypeIMC,
            Admin_DdlControlTypeIMF,
            Admin_DdlControlTypeIMH,
            Admin_DdlControlTypeIMM,
            Admin_DdlControlTypeIMN,
            Admin_DdlControlTypeIMR,
            Admin_DdlControlTypeTME,
            Admin_ChkShowHelpText,
            Admin_BtnShowHelpText,
            Admin_ChooseSize,
            Admin_LblFormInfoToolbarAdded,
            SourceConfig_ChkBTCOnlyFieldText,
            SourceConfig_ChkBTCAddCommaText,
            SourceConfig_BTCVariable,
            SourceConfig_ChkBTCVarIntoNullText,
            SourceConfig_ChkOnlyFieldText,
            SourceConfig_ChkAddCommaText,
            SourceConfig_ChkVarIntoNullText,
            SourceConfig_LitThSQL,
            SourceConfig_LitThDDL,
            Admin_RegisterVariablesFromQS,
            QueryStringConfigure_QSHeader,
            MenuLinkCreator_DdlFormTypeFWT3,
            Admin_ChkFHideErrText,
            Admin_SectionsNames,
            SectionNames_Title,
            SectionNames_Sec0,
            SectionNames_SecA,
            SectionNames_SecA2,
            SectionNames_SecB,
            SectionNames_SecC,
            SectionNames_SecD,
            SectionNames_SecE,
            SectionNames_BtnReturnText,
            Admin_PHtml,
            Admin_SHtml,
            SectionNames_SecF,
            Admin_IbtDBEditorUpdateToolTip,
            Admin_BtnFSQLUpdateToolTip,
            ReportConfigure_FDescription,
            ReportConfigure_SDescription,
            Admin_LblFormInfoStatementAdded,
            GridConfigure_LblInfoDataSaved,
            Admin_lblFormInfoUpdateDBTypes,
            Admin_IbtnGetFormToolTip,
            Admin_BtnUpdateDBTypesText,
            Admin_BtnAddStatementsText,
            Admin_LblFormInfoUpdateForm,
            Admin_BtnFTableNameToolTip,
            Admin_BtnTableManagerTableNameToolTip,
            Admin_IbtDBEditorUpdateTableNameToolTip,
            Admin_BtnGetChildToolTip,
            Admin_IbtnFAddWhereToolTip,
            Admin_BtnFSQLSelectToolTip,
            Admin_BtnFSQLGridSelectToolTip,
            Admin_BtnFSQLTreeSelectToolTip,
            Admin_BtnCustOrderToolTip,
            Admin_BtnFSQLDeleteToolTip,
            Admin_IbtSectionsNamesToolTip,
            Admin_BtnFRegisterVariableToolTip,
            Admin_BtnFRegisterVariableFromQSToolTip,
            Admin_BtnGetFUpdateObjectToolTip,
            Admin_BtnStartupCmdToolTip,
            Admin_BtnCallbackQueryToolTip,
            Admin_BtnACSqlToolTip,
            Admin_ImbDefaultRegToolTip,
            SourceConfig_BtnDBEditorToolTip,
            SourceConfig_ImgDataBrowseToolTip,
            GenUpdate_Title,
            GenUpdate_Procedure,
            GenUpdate_Execute,
            Admin_IbtFSQLUpdateGenProcNewToolTip,
            GridConfigure_ChkShowAdvancedText,
            GridConfigure_BtnLoadText,
            GridConfigure_BtnLoadToolTip,
            GridConfigure_CaptionAlign,
            GridConfigure_AllowSort,
            GridConfigure_AllowFilter,
            GridConfigure_GridAllign,
            GridConfigure_CaptionWidth,
            GridConfigure_ControlWidth,
            GridConfigure_NoColspan,
            GridConfigure_PanelGroup,
            GridConfigure_AllowReportParam,
            ReportConfigure_TXTSeparator,
            Admin_CCommitMessage,
            Trans_Title,
            Trans_Name,
            Trans_Tooltip,
            Trans_MessageErrorValidation,
            Trans_TextTitleGrid,
            Trans_CallbackMessage,
            Trans_BtnSaveText,
            Trans_BtnDeleteText,
            Trans_LblInfoDataSaved,
            Trans_LblInfoDataDeleted,
            Admin_ChkReadOnlyAltText,
            Admin_DdlControlTypePU2,
            Admin_DdlControlTypeBFF,
            Admin_DdlControlTypeIFF,
            GridConfigure_DdlSortTypeGridColIndex,
            Admin_NewControlID,
            Admin_BtnCopyControlText,
            Admin_BtnShowCopyControlPanelText,
            Admin_BtnShowCopyControlPanelToolTip,
            Admin_LblControlInfoCopyControl,
            Admin_DdlControlTypeBFI,
            Admin_DdlControlTypeBTI,
            Admin_DdlControlTypeIFI,
            Admin_DdlControlTypeIMI,
            ExMapsConfigure_GlobalNav,
            ExMapsConfigure_BtnSaveExMapsText,
            ExMapsConfigure_BtnAddFooterText,
            ExMapsConfigure_BtnAddFooterToolTip,
            ExMapsConfigure_BtnSaveExMapsFooterText,
            ExMapsConfigure_ChkBLeftText,
            ExMapsConfigure_ChkBRightText,
            ExMapsConfigure_ChkBTopText,
            ExMapsConfigure_ChkBBottomText,
            ExMapsConfigure_ForeColorAlt,
            ExMapsConfigure_Font,
            ExMapsConfigure_FontSize,
            ExMapsConfigure_BGColor,
            ExMapsConfigure_BGColorAlt,
            ExMapsConfigure_HorizontalAlignment,
            ExMapsConfigure_VerticalAlignment,
            ExMapsConfigure_Option,
            ExMapsConfigure_ColumnWidth,
            ExMapsConfigure_RowHeight,
            ExMapsConfigure_NumberFormat,
            ExMapsConfigure_Orientation,
            ExMapsConfigure_ChkBoldText,
            ExMapsConfigure_ChkItalicText,
            ExMapsConfigure_ChkUnderlineText,
            ExMapsConfigure_BtnSaveMoreOptionsText,
            TLinePreview_Title,
            SourceConfig_RReportPath,
            SourceConfig_ChkRDontShowText,
            SourceConfig_ChkOnlyFromListText,
            AutoCreate_LblinfoFormExists,
            Admin_ChkAutopostbackTextAlt,
            ExMapsConfigure_ChkWrapTextText,
            ExMapsConfigure_ChkAutofitText,
            TabConfigure_BtnCopyTabsText,
            TabConfigure_BtnCopyTabsToolTip,
            TabConfigure_LblSaveTabGroupInfoCopy,
            TabConfigure_BtnShowPanelCopyTabsText,
            TabConfigure_BtnShowPanelCopyTabsToolTip,
            Admin_ChkHideTitleToolTip,
            Admin_ChkDynamicTitleToolTip,
            Admin_IbtFFormGroupRefreshToolTip,
            QueryStringConfigure_IbtGetFUpdateObjectToolTip,
            QueryStringConfigure_IbtGetFormRVToolTip,
            TabConfigure_IbtGetTabFormIDToolTip,
            TabConfigure_IbtTabFormIDRefreshToolTip,
            Admin_LblControlInfoCopyCtrlExists,
            Admin_LblControlInfoCopyCtrlRightsExists,
            TabConfigure_LblSaveTabGroupInfoExists,
            MenuRights_LblSaveInfoText,
            Admin_IbtFTitleSQLToolTip,
            Admin_ChkAllowEditGridText,
            Admin_ChkShowTooltipText,
            Admin_ChkEditDataspyText,
            SourceConfig_RReportName,
            SourceConfig_RFileName,
            SourceConfig_ChkSaveOnDiskText,
            SourceConfig_RSQLBegin,
            SourceConfig_RSQLCommit,
            SourceConfig_RLinkTable,
            SourceConfig_RLinkID,
            SourceConfig_RFileID,
            ReportConfigure_ChkSNoUsedText,
            XmlMapsConfigure_Title,
            XmlMapsConfigure_Fields,
            XmlMapsConfigure_Inactive,
            XmlMapsConfigure_IsFixedColumn,
            XmlMapsConfigure_IsFixedRow,
            XmlMapsConfigure_Delete,
            ReportConfigure_HostFieldName,
            CustomGridConfigure_Title,
            Admin_ChkFCustomizeText,
            Admin_ChkFCustomizeTooltip,
            Admin_ChkNoCustomizeText,
            Admin_ChkNoCustomizeTooltip,
            Admin_LblFormInfoGridColsSet,
            Admin_CondFormatGrid,
            Admin_ChkTryCatchSQLText,
            Admin_ChkEnableSystemTranText,
            Admin_ChkIsComputedText,
            Admin_ChkNoUseRSTATUSText,
            Admin_CNoRowspan,
            Admin_LblControlCannotCreate,
            ReportConfigure_DdlFFieldTypeM,
            ReportConfigure_DdlFFieldTypeN,
            SourceConfig_ROutputType,
            Admin_ChkNoLoadListText,
            Admin_CtrlStyle,
            Admin_ChkShowDayPilotText,
            Admin_BtnFAddFormGroupTooltip,
            Admin_FGroup,
            Admin_ValIntegers,
            Admin_ValNegativeIntegers,
            Admin_ValPositiveIntegers,
            Admin_ValEmail,
            Admin_ValFloatPointNums,
            Admin_ValPositiveFloatPointNums,
            Admin_ValNegativeFloatPointNums,
            AdminMenu_LblSaveElementCopyEEmpty,
            AdminMenu_LblSaveElementCopyEExists,
            AdminMenu_KeyNew,
            Admin_DynCaption,
            Admin_DynToolTip,
            Admin_CCaptionVAlign,
            Admin_DdlCaptionVAlignAbsence,
            Admin_DdlCaptionVAlignTop,
            Admin_DdlCaptionVAlignBottom,
            Admin_DdlCaptionVAlignCenter,
            MenuRights_UserGroupsCopyTo,
            MenuRights_ModuleCopyTo,
            Parameters_TStamp,
            Admin_DayPilotHeight,
            Admin_DayPilotWidth,
            Admin_BtnFDayPilotHeightAutoToolTip,
            Admin_BtnFDayPilotWidthAutoToolTip,
            TableCreator_RLength,
            TableManager_BtnDeleteTableOnClientClick,
            TableManager_BtnDeleteTableText,
            TableManager_BtnDeleteTableToolTip,
            GetIcon_ChooseCatalog,
            Admin_FAlternativeTable,
            Admin_SQLTLine,
            Admin_SrcTableName,
            Admin_SrcFieldName,
            ImportConfigure_Title,
            ImportConfigure_CImportID,
            ImportConfigure_CNewImportID,
            ImportConfigure_CNewImportName,
            ImportConfigure_BtnCopyText,
            ImportConfigure_BtnAddImportText,
            ImportConfigure_BtnAddImportItemText,
            ImportConfigure_IImportID,
            ImportConfigure_IImportName,
            ImportConfigure_IDescription,
            ImportConfigure_IUserDescription,
            ImportConfigure_FileExample,
            ImportConfigure_Imports,
            ImportConfigure_ImportItemID,
            ImportConfigure_ImportItemName,
            ImportConfigure_FileType,
            ImportConfigure_SheetName,
            ImportConfigure_Separator,
            ImportConfigure_Description,
            ImportConfigure_StartRow,
            ImportConfigure_Order,
            ImportConfigure_ErrEvent,
            ImportConfigure_PreQuery,
            ImportConfigure_SQLQuery,
            ImportConfigure_CommitQuery,
            AutoCreate_Group,
            ChartConfig_Title,
            ChartConfig_CHATemplate,
            ChartConfig_CHADefinition,
            ChartConfig_CHADataElements,
            ChartConfig_CHADataSelect,
            ChartConfig_CHASettingSelect,
            ConditionConfig_Title,
            ConditionConfig_Cond,
            ConditionConfig_Clause,
            ConditionConfig_RepTo,
            Documentation_DescFromDB,
            Documentation_SrcTableName,
            Documentation_SrcFieldName,
            FieldDesign2_EditorType,
            TableCreator_ColDesc,
            TableCreator_RColDesc,
            TableManager_ColDesc,
            GridConfigure_IsPK,
            GridConfigure_Is2dir,
            GetIcon_ImagesLimit,
            GridConfigure_AdditionFiltr,
            Images_ID,
            ImportCreator_File,
            ImportCreator_SelectSheetsInfo,
            ImportCreator_Step1,
            ImportCreator_Step2,
            ImportCreator_Step3,
            ImportCreator_Sheets,
            ImportCreator_ImportItemID,
            ImportCreator_ImportItemName,
            /// <summary>
            /// ImportCreator_StartRow is 1449, the last value in the unbroken run from 0.
            /// </summary>
            ImportCreator_StartRow,
            /// <summary>
            /// The explicit 1500 breaks the sequence, leaving 1450 to 1499 unused. Every later
            /// member counts up from 1500: ImportCreator_ImportID is 1501, and
            /// GridConfigure_ToCompare, the last member, is 1538. A lookup for these needs
            /// MessagesPL to have an entry at that index. The Polish branch throws if it does not;
            /// the other branch returns "".
            /// </summary>
            ImportCreator_SQL = 1500,
            /// <summary>
            /// Because of the jump above, this is 1501, not the next free index after
            /// ImportCreator_StartRow.
            /// </summary>
            ImportCreator_ImportID,
            ImportCreator_ImportName,
            ImportCreator_ImportDesc,
            ImportCreator_ImportUserDesc,
            ImportCreator_Title,
            LinkManager_ToEncode,
            LinkManager_ToDecode,
            LinkManager_AddNew,
            LinkManager_URLParam,
            LinkManager_URLEDInput,
            LinkManager_Report,
            ReportConfigure_CNewReportID,
            ReportConfigure_CReportGroups,
            ReportConfigure_CSTableName,
            ReportConfigure_CSNewTableName,
            ReportConfigure_CSReportID,
            ReportConfigure_CSNewReports,
            ReportConfigure_CFFieldID,
            ReportConfigure_CFNewFieldID,
            ReportConfigure_CFReportID,
            ReportConfigure_CFNewReports,
            Admin_DisplayGridFormatNumbers,
            Admin_ValNums,
            Admin_ValNumsWithSep,
            Admin_FFilterOnChange,
            AutoCreate_DdlTypeCAL,
            Admin_FieldTreeTooltipID,
            Admin_FCurrentFilterCond,
            Admin_FWaterText,
            Admin_FContextHelp,
            AutoCreate_Filtr,
            Admin_Operations,
            Admin_ChkEditOnGridText,
            Admin_ChkHelpOnTooltipText,
            Admin_ChkJSRegVar,
            Admin_ChkToCompareText,
            GridConfigure_JSRegVar,
            /// <summary>
            /// This is the last member, with value 1538. Appending after it keeps all existing
            /// indexes unchanged.
            /// </summary>
            GridConfigure_ToCompare,
        }
    }
}
