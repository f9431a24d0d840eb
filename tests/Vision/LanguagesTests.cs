/*
 * Drives the language pages through Browser sessions and checks both the HTML they return and the
 * VS_Langs and VS_LangMsgs rows, read through TestDb.Sql, for a language DE that the tests create
 * and remove. WithGerman and RemoveGerman clear the DE rows before and after a test, so a failed
 * run does not change the next one. F builds the fields to post. Each test posts in the order a
 * user would click, because every post carries the hidden state of the page from the previous
 * response. It then opens the form or menu as USERDE and as ADMIN to see the translation reach
 * only the first.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Xunit;
using static Enterprise.Tests.TestDb;

namespace Enterprise.Tests.Vision
{
    // Languages (LangsConfigure), translations (LangMsgsConfig, Trans) and the run-time form of a user of that
    // language (USERDE of db/34_vision_langs.sql), for the language DE that the tests add and remove.
    [Collection("Vision")]
    public class LanguagesTests
    {
        static void RemoveGerman()
        {
            // Deletes DE's translations before its language row. Both deletes match nothing when
            // DE is absent, so this can run at any time.
            Sql("DELETE FROM VS_LangMsgs WHERE LangID = 'DE'; DELETE FROM VS_Langs WHERE LangID = 'DE'");
        }

        /// <summary>
        /// Starts from a clean DE with only the language row and no translations, and removes DE
        /// again in finally, whether the test passes or throws.
        /// </summary>
        static void WithGerman(Action test)
        {
            RemoveGerman();
            Sql("INSERT INTO VS_Langs (LangID, LangName) VALUES ('DE', 'Deutsch')");
            try { test(); }
            finally { RemoveGerman(); }
        }

        /// <summary>
        /// Pairs alternating names and values: F("a", "1", "b", "2") gives {a: "1", b: "2"}. A
        /// repeated name keeps its last value, and an odd count throws IndexOutOfRangeException on
        /// the last name.
        /// </summary>
        static Dictionary<string, string> F(params string[] kv)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        /// <summary>
        /// Text the translation page shows while DE lacks its default translations. The first test
        /// checks that it appears and then goes away.
        /// </summary>
        const string Warning = "Brak domyślnych tłumaczeń dla języka DE";

        [Fact]
        public void NewLanguageGetsItsDefaultTranslationsAndIsDeletedWithThem()
        {
            // Removes any leftover DE, because this test creates the language itself through the
            // page.
            RemoveGerman();
            try
            {
                Browser b = new Browser();
                string page = "LangsConfigure.aspx?u=ADMIN";
                string html = b.Get(page);
                // The posted button name picks the handler that runs; here btnSave adds the
                // language from the two text boxes.
                html = b.Post(page, html, F("txtLangID", "DE", "txtLangName", "Deutsch", "btnSave", "x"));
                Assert.Contains("[DE] - Deutsch", html);
                Assert.Contains(Warning, b.Get("LangMsgsConfig.aspx?u=ADMIN&FID=FCUSTOMERS&LANGID=DE"));

                // One message gets a caption before the defaults are created, to check that
                // creating them keeps an existing translation.
                Sql("INSERT INTO VS_LangMsgs (LangID, ObjectID, ControlID, ObjectType, Caption) VALUES ('DE', 'DataSpyBtnSave', '', 'MSG', 'Speichern')");
                html = b.Post(page, html, F("txtLangID", "DE", "txtLangName", "Deutsch", "btnCreate", "x"));
                Assert.Contains("Default translations created.", html);
                // Every entry of Messages must then have exactly one MSG row for DE, the inserted
                // one included, so the count equals the array's length.
                Assert.Equal(Bramero.Vision.Lib.Data.dtVS_LangMsgs.Messages.Length, (int)Sql("SELECT COUNT(*) FROM VS_LangMsgs WHERE LangID = 'DE' AND ObjectType = 'MSG'"));
                Assert.Equal("Speichern", Sql("SELECT Caption FROM VS_LangMsgs WHERE LangID = 'DE' AND ObjectID = 'DataSpyBtnSave'"));
                Assert.DoesNotContain(Warning, b.Get("LangMsgsConfig.aspx?u=ADMIN&FID=FCUSTOMERS&LANGID=DE"));

                // Deleting the language must take all its translations with it, so every DE row is
                // counted, not only the MSG rows.
                html = b.Post(page, html, F("txtLangID", "DE", "txtLangName", "Deutsch", "btnDelete", "x"));
                Assert.DoesNotContain("[DE] - Deutsch", html);
                Assert.Equal(0, (int)Sql("SELECT COUNT(*) FROM VS_LangMsgs WHERE LangID = 'DE'"));
            }
            finally { RemoveGerman(); }
        }

        [Fact]
        public void FormTranslatedForALanguageShowsToAUserOfThatLanguage()
        {
            WithGerman(() =>
            {
                Browser b = new Browser();
                string page = "LangMsgsConfig.aspx?u=ADMIN&FID=FCUSTOMERS&LANGID=DE";
                string html = b.Get(page);
                // Saves the form's own caption and its button texts while no field is selected.
                html = b.Post(page, html, F("txtCaption", "Kunden", "txtButtonTextNew", "Neu", "txtButtonTextDelete", "Löschen", "txtButtonTextSave", "Speichern", "btnSave", "x"));
                Assert.Contains("Zapisano dane.", html);
                // __EVENTTARGET set to lstFormFields stands in for the list's postback, which
                // loads the Name field into the editor before its texts are changed.
                html = b.Post(page, html, F("__EVENTTARGET", "lstFormFields", "lstFormFields", "Name"));
                html = b.Post(page, html, F("lstFormFields", "Name", "txtControlID", "Name", "txtCaption", "Kundenname", "txtTooltip", "Name des Kunden", "btnSave", "x"));
                Assert.Contains("Zapisano dane.", html);

                // A fresh Browser, so nothing from the admin session carries into the DE user's
                // request.
                string form = new Browser().Get("SimpleForm.aspx?u=USERDE&FID=FCUSTOMERS");
                Assert.Contains(">Kunden<", form);
                Assert.Contains("value=\"Neu\"", form);
                Assert.Contains("value=\"Löschen\"", form);
                Assert.Contains("value=\"Speichern\"", form);
                Assert.Contains(">Kundenname<", form);
                Assert.Contains("title=\"Name des Kunden\"", form);
                // ADMIN's form must show none of this text; the check also covers Kundenname,
                // which contains Kunden.
                Assert.DoesNotContain("Kunden", new Browser().Get("SimpleForm.aspx?u=ADMIN&FID=FCUSTOMERS"));
            });
        }

        [Fact]
        public void DeletedTranslationGivesTheFormsOwnTextBack()
        {
            WithGerman(() =>
            {
                // Inserts the field translation directly, so the page has something to load for
                // FD=Name.
                Sql("INSERT INTO VS_LangMsgs (LangID, ObjectID, ControlID, ObjectType, Caption) VALUES ('DE', 'FCUSTOMERS', 'Name', 'FIELD', 'Kundenname')");
                Browser b = new Browser();
                string page = "LangMsgsConfig.aspx?u=ADMIN&FID=FCUSTOMERS&LANGID=DE&FD=Name";
                string html = b.Get(page);
                // FD preselects the field, so its saved caption is already in the text box.
                Assert.Contains("value=\"Kundenname\"", html);
                html = b.Post(page, html, F("lstFormFields", "Name", "txtControlID", "Name", "btnDelete", "x"));
                Assert.Contains("Dane usunięto.", html);
                Assert.Null(Sql("SELECT Caption FROM VS_LangMsgs WHERE LangID = 'DE' AND ControlID = 'Name'"));
                string form = new Browser().Get("SimpleForm.aspx?u=USERDE&FID=FCUSTOMERS");
                Assert.DoesNotContain("Kundenname", form);
                // Once the translation is gone, the form shows the field's own caption again.
                Assert.Contains(">Nazwa<", form);
            });
        }

        [Fact]
        public void TransSavesAndDeletesAFieldsTextsInTheUsersLanguage()
        {
            WithGerman(() =>
            {
                Browser b = new Browser();
                // Trans takes the language from the signed-in user rather than from a LANGID
                // parameter, so saves by USERDE land under LangID DE.
                string page = "Trans.aspx?u=USERDE&FID=FCUSTOMERS&FLD=City";
                string html = b.Get(page);
                html = b.Post(page, html, F("ddlControls", "City", "txtCaption", "Stadt", "txtTooltip", "Ort des Kunden", "btnSave", "x"));
                Assert.Contains("Data saved.", html);
                string form = new Browser().Get("SimpleForm.aspx?u=USERDE&FID=FCUSTOMERS");
                Assert.Contains(">Stadt<", form);
                Assert.Contains("title=\"Ort des Kunden\"", form);

                // Posts over the page returned by the save, so the hidden state is current.
                html = b.Post(page, html, F("ddlControls", "City", "btnDelete", "x"));
                Assert.Contains("Data deleted.", html);
                Assert.Null(Sql("SELECT Caption FROM VS_LangMsgs WHERE LangID = 'DE' AND ControlID = 'City'"));
            });
        }

        [Fact]
        public void MenuTranslatedForALanguageShowsToAUserOfThatLanguage()
        {
            WithGerman(() =>
            {
                Browser b = new Browser();
                string page = "LangMsgsConfig.aspx?u=ADMIN&FID=FCUSTOMERS&LANGID=DE";
                // btnLangMenu's postback switches the page to menu translations; the next post
                // picks an entry by its semicolon-joined value.
                string html = b.Post(page, b.Get(page), F("__EVENTTARGET", "btnLangMenu"));
                html = b.Post(page, html, F("__EVENTTARGET", "lstMenus", "lstMenus", "MAIN;MAIN_ADM_MENU"));
                html = b.Post(page, html, F("lstMenus", "MAIN;MAIN_ADM_MENU", "txtMCaption", "Menu-Verwaltung", "btnMSave", "x"));
                Assert.Contains("Zapisano dane.", html);
                // TabH renders the menu, so the caption must appear for USERDE and not for ADMIN.
                Assert.Contains(">Menu-Verwaltung<", new Browser().Get("TabH.aspx?u=USERDE"));
                Assert.DoesNotContain("Menu-Verwaltung", new Browser().Get("TabH.aspx?u=ADMIN"));
            });
        }

        [Fact]
        public void TabAndMenuListsOpenWhileNoTranslationOfTheirTypeExists()
        {
            // Works on EN without WithGerman and saves nothing, so no cleanup is needed; it only
            // checks that switching to the tab and menu lists renders them.
            Browser b = new Browser();
            string page = "LangMsgsConfig.aspx?u=ADMIN&FID=FCUSTOMERS&LANGID=EN";
            string html = b.Get(page);
            html = b.Post(page, html, F("__EVENTTARGET", "btnLangTab"));
            // After btnLangTab, the type list must have TAB selected.
            Assert.Contains("<option selected=\"selected\" value=\"TAB\">", html);
            html = b.Post(page, html, F("__EVENTTARGET", "btnLangMenu"));
            Assert.Contains("value=\"MAIN;MAIN_ADM\"", html);
        }
    }
}
