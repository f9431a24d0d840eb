/*
 * Sets up the admin field editor for the control type code selected in ddlControlType. A single
 * switch on that code decides which of the three source buttons are shown. It also sets the size
 * of the modal dialog each visible source button opens, and a SourceConfig.aspx link built from
 * the current form and a type value. It then chooses the caption row and validation row layouts
 * and their text box widths, and fills the labels through mySettings.GetAdminMsg with the
 * logged-in user and a message key. The links copy txtControlSource.Text and CurrentForm at the
 * moment of the call. Any property a branch does not assign keeps the value it already had.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Configuration; //do zaczytywania danych z web.config
using System.IO; //zapis pliku cs
using System.Web.Script.Serialization;//konwersja json

using Bramero.Base.BaseClass;
using Bramero.Vision.Lib.Data;

namespace Bramero.Vision
{
    public partial class Admin : VisionAdminBasePage
    {
        /// <summary>
        /// Returns nothing; its result is the state of the page controls after the call. The links
        /// embed txtControlSource.Text and CurrentForm as they are when the switch runs. A later
        /// edit to the control source box therefore reaches the dialog only after this method runs
        /// again. Each branch assigns the visibility of all three source buttons, so switching from
        /// a type that showed the second or third button hides it again.
        /// </summary>
        private void IsBtnCtrSourceEnabled()
        {
            // The switch compares the selected value as an exact, case-sensitive string. A
            // lower-case code such as "ddl" or an empty selection matches no case and falls to
            // default. SelectedValue is already a string, so ToString returns the same text.
            switch (ddlControlType.SelectedValue.ToString())
            {
                // DDL pairs one source button with an 890 by 340 dialog. Its link carries only FID
                // and Type, with no Data parameter. The labels use the required-field key 065 and
                // the validation-error key 152. CHL, and DDD apart from its Type, produce exactly
                // these settings.
                case "DDL"://pobierz dane z bazy dla pola wyboru DropDownList
                    // btnControlSource2 and btnControlSource3 are hidden explicitly rather than
                    // left alone. Without this, a button shown for BTN, IMN or CHA would stay
                    // visible after switching to this type.
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    // This is the modal size for this type. Other branches use their own pairs,
                    // for example 580 by 110 for BTN and 790 by 550 for RPR, so the dialog size
                    // follows the selected code.
                    btnControlSource.ARxModalWidth = 890; //dla dYformsDatasources.Instance.SELECT
                    btnControlSource.ARxModalHeight = 340;
                    // The link is the page name, then FID from CurrentForm, then the type. If
                    // CurrentForm prints as 12, the result is SourceConfig.aspx?FID=12&Type=DDL.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=DDL";
                    // GetAdminMsg receives the login user, a message key and a Polish literal,
                    // here the required-field wording. Branches built around actions or images
                    // switch this same label to key 094, the data-validation wording.
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    // Key 063 carries the read-only wording. Every branch assigns it except LBC,
                    // which uses key 126, the advanced-query wording.
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    // Sets a client-side script for the validate button that opens a fixed
                    // external page in a new window. Every branch assigns this same string except
                    // TME.
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    // This is the standard caption row: both caption image buttons are shown and
                    // the icon button is hidden. The image-oriented branches reverse the three
                    // flags and widen txtCaption.
                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    // The 353-pixel caption box goes with the two visible caption buttons. Icon
                    // mode sets it to 377, which is 24 pixels wider.
                    txtCaption.Width = Unit.Pixel(353);

                    // This is the standard validation row: btnValidate and the samples button are
                    // shown and btnValidatePop is hidden. Only TME uses the other arrangement.
                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    // 353 pixels goes with the two visible validation buttons. TME, which hides
                    // both of them, sets 377.
                    txtValidateQuery.Width = Unit.Pixel(353);
                    // Key 152 is the validation-error wording. Branches that describe an action,
                    // such as BTR or BTN, use key 416, the operation-confirmation wording, for
                    // this label instead.
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    // The same key and literal appear in every branch, so this label never depends
                    // on the selected type.
                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    // C# does not allow a non-empty case to fall into the next, so each branch
                    // ends in break.
                    break;
                // PUP uses the DDL layout and labels with a smaller 760 by 300 dialog. Its link
                // adds Data, so the dialog receives the current control source text.
                case "PUP"://pobierz dane z bazy dla pola wyboru PopupMultiSelectList
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 760; //dla DropDownList pop-up
                    btnControlSource.ARxModalHeight = 300;
                    // txtControlSource.Text is appended as it is, with no encoding applied here.
                    // For a control source "abc" and form 12, the link reads
                    // SourceConfig.aspx?FID=12&Type=PUP&Data=abc.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=PUP&Data=" + txtControlSource.Text;
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // PU2 sets every property exactly as PUP does, and its link also says Type=PUP. A
                // dialog reading only the link sees no difference between the two codes.
                case "PU2"://pobierz dane z bazy dla pola Select2 autocomplete
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 760; //dla Select2
                    btnControlSource.ARxModalHeight = 300;
                    // This is the same text as the PUP link, Type=PUP included.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=PUP&Data=" + txtControlSource.Text;
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // BTR opens a 710 by 500 dialog and passes an escaped copy of the control source
                // text. Its labels switch to the action style: key 094 for the require label and
                // 416 for the message.
                case "BTR"://pobierz dane z bazy dla pola wyboru Radio Button
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 710; //dla dYformsDatasources.Instance.SELECT
                    btnControlSource.ARxModalHeight = 500;
                    // Backslashes are doubled first, then each single quote gets a backslash. For
                    // example, a\b's becomes a\\b\'s. In the reverse order the backslash added
                    // before the quote would be doubled too, giving a\\b\\'s. This matches the
                    // escaping inside a single-quoted JavaScript string. No URL encoding is
                    // applied.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=BTR&Data=" + txtControlSource.Text.Replace(@"\", @"\\").Replace(@"'", @"\'");
                    // This is the first branch to use key 094 for lblRequire. From here on,
                    // branches whose message label uses 416 pair it with 094.
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    // Key 416 is the operation-confirmation wording. It goes with the action-style
                    // lblRequire set above.
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // BTN is one of only two branches, with IMN, that show btnControlSource2. The
                // first button opens a 580 by 110 dialog with Type=BTN and the raw control source
                // text. The second opens an 890 by 340 dialog.
                case "BTN"://dynamicznie dodaj przyciski do formularza
                    btnControlSource.Visible = true; //probuj zaczytac dane z pliku
                    btnControlSource2.Visible = true; //wpisz recznie nazwy
                    btnControlSource3.Visible = false;
                    // The two buttons get separate sizes. Each opens its own dialog, so the values
                    // must not be swapped.
                    btnControlSource.ARxModalWidth = 580; //dla dYformsDatasources.Instance.BUTTONS
                    btnControlSource.ARxModalHeight = 110;
                    btnControlSource2.ARxModalWidth = 890; //dla dYformsDatasources.Instance.SELECT
                    btnControlSource2.ARxModalHeight = 340;
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=BTN&Data=" + txtControlSource.Text; //wymagane podanie Nazwy pliku
                    // This second link carries only FID, with no Type or Data. LBC and TXT give
                    // btnControlSource the same bare link.
                    btnControlSource2.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString();
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // DDD matches DDL in size, labels and layout. The only difference is Type=DDD in
                // the link.
                case "DDD":
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 890; //dla dYformsDatasources.Instance.SELECT
                    btnControlSource.ARxModalHeight = 340;
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=DDD";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // D2D produces the same settings as DDD, including Type=DDD in the link. The
                // dialog receives no sign that D2D rather than DDD was chosen.
                case "D2D":
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 890; //dla dYformsDatasources.Instance.SELECT
                    btnControlSource.ARxModalHeight = 340;
                    // The link text is identical to the DDD branch.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=DDD";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // D2L is again identical to DDD, link included. All three codes reach the same
                // dialog configuration.
                case "D2L":
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 890; //dla dYformsDatasources.Instance.SELECT
                    btnControlSource.ARxModalHeight = 340;
                    // Type=DDD here as well.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=DDD";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");
                    break;
                // BTF opens a 700 by 400 dialog. Its Data is the control source text passed
                // through Shareds.Base64Encode, not raw as for PUP or quote-escaped as for BTR.
                // The labels use the action-style keys 094 and 416.
                case "BTF"://pobierz dane z bazy dla pola wyboru Radio Button ze zdefiniowaniem funkcji zwrotnej, ktora mapuje i grupuje rekordy
                    btnControlSource.Visible = true; //probuj zaczytac dane z pliku
                    btnControlSource2.Visible = false; //wpisz recznie nazwy
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 700;
                    btnControlSource.ARxModalHeight = 400;
                    // The encoded string is appended directly after Data=. Changing Type here
                    // would change the dialog for BTF as well as for BFF, IMF and IFF, which build
                    // the same link.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=BTF&Data=" + Bramero.Base.BaseClass.Shareds.Base64Encode(txtControlSource.Text); //wymagane podanie Nazwy pliku
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // BFF sends Type=BTF, not BFF, with the same Base64 Data, dialog size and labels
                // as BTF. IMF and IFF reuse this link too, but switch the caption row to icon
                // mode.
                case "BFF"://dynamicznie dodaj przyciski do formularza na podstawie danych z defnicji funkcji zwrotnej
                    btnControlSource.Visible = true; //probuj zaczytac dane z pliku
                    btnControlSource2.Visible = false; //wpisz recznie nazwy
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 700;
                    btnControlSource.ARxModalHeight = 400;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    // This link text is identical to the BTF branch.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=BTF&Data=" + Bramero.Base.BaseClass.Shareds.Base64Encode(txtControlSource.Text); //wymagane podanie Nazwy pliku
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // BTC opens an 850 by 650 dialog with Type=BTC and Base64-encoded Data. IMC sends
                // this same link from an 890 by 650 dialog.
                case "BTC"://pobierz dane z bazy dla kontrolki typu Check Combobox - wymaga recznego okreslenia relacji w autowyszukaniu reportu
                    btnControlSource.Visible = true; //probuj zaczytac dane z pliku
                    btnControlSource2.Visible = false; //wpisz recznie nazwy
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 850;
                    btnControlSource.ARxModalHeight = 650;
                    // The control source text is Base64-encoded here, just as in BTF.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=BTC&Data=" + Bramero.Base.BaseClass.Shareds.Base64Encode(txtControlSource.Text); //wymagane podanie Nazwy pliku
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // BTH shows no source button: all three are hidden. None of their modal properties
                // are assigned, so they keep earlier values that cannot be reached while hidden.
                // The labels use the action-style keys 094 and 416.
                case "BTH":
                    btnControlSource.Visible = false;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // BTM opens the DDL dialog, 890 by 340 with Type=DDL. It uses the action-style
                // keys 094 and 416 instead of DDL's 065 and 152.
                case "BTM":
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 890; //dla dYformsDatasources.Instance.SELECT
                    btnControlSource.ARxModalHeight = 340;
                    // This is the same link text as DDL, CHL and IMM.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=DDL";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // FIB opens a 750 by 100 dialog. It sends the control source text unencoded under
                // the parameter name Path instead of Data. The labels match DDL, with keys 065 and
                // 152.
                case "FIB"://pobierz dane do wypelnienia listy bocznej na zakladce z lini formularza
                    btnControlSource.Visible = true; //probuj zaczytac dane
                    btnControlSource2.Visible = false; //wpisz dane
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 750;
                    btnControlSource.ARxModalHeight = 100;
                    // For a control source "x" and form 12, the link reads
                    // SourceConfig.aspx?FID=12&Type=FIB&Path=x.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=FIB&Path=" + txtControlSource.Text; //wymagane podanie Nazwy pliku
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // LBC opens an 890 by 340 dialog with a link carrying only FID. Its labels mix
                // require key 094 with message key 152.
                case "LBC"://pobierz dane do wypelnienia listy bocznej na zakladce
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 890;
                    btnControlSource.ARxModalHeight = 340;
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString();
                    // Here ARxOnClick is set before the labels, unlike in DDL. The assignments do
                    // not depend on each other, so the order changes nothing.
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    // LBC is the only branch that does not give lblReadOnly the read-only key 063.
                    // It uses key 126 instead.
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg126, "Zaawansowane zapytanie");

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");
                    break;
                // CHL produces the same settings as DDL, including Type=DDL. The different order
                // of the ARxOnClick line has no effect.
                case "CHL":
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 890; //dla dYformsDatasources.Instance.SELECT
                    btnControlSource.ARxModalHeight = 340;
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=DDL";
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // DTX opens a 330 by 100 dialog with Type=DTX and no Data. This is the narrowest
                // dialog set in this switch. The labels match DDL.
                case "DTX":
                    //do zaawansowanych dat
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 330;
                    btnControlSource.ARxModalHeight = 100;
                    // For form 12, the link reads SourceConfig.aspx?FID=12&Type=DTX.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=DTX";
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // TME shows no source button and assigns no modal properties. It is also the only
                // branch that leaves btnValidate.ARxOnClick unassigned, so that property keeps
                // whatever an earlier call set.
                case "TME":
                    //zapamietaj czas pobrany z przegladarki do dodatkowego pola czasowego
                    btnControlSource.Visible = false;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    // The labels use the DDL keys 065, 063 and 152 even though the validation row
                    // below is laid out differently.
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    // TME is the only branch that shows btnValidatePop in place of btnValidate and
                    // also hides the samples button. With both hidden, txtValidateQuery is set to
                    // 377 pixels, 24 more than the usual 353.
                    btnValidate.Visible = false;
                    btnValidatePop.Visible = true;
                    ibtnValidateSamples.Visible = false;
                    txtValidateQuery.Width = Unit.Pixel(377);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // IMC opens an 890 by 650 dialog with the BTC link and Base64 Data. It is the
                // first branch to put the caption row in icon mode.
                case "IMC"://pobierz dane do obraz jako ikona na podstawie danych z pliku
                    btnControlSource.Visible = true; //zaczytanie z pliku konfiguracyjnego
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 890; //dla dYformsDatasources.Instance.SELECT
                    btnControlSource.ARxModalHeight = 650;
                    // Type=BTC, so the dialog sees the same type value as the BTC branch.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=BTC&Data=" + Bramero.Base.BaseClass.Shareds.Base64Encode(txtControlSource.Text);
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    // In icon mode the two caption buttons are hidden, ibtCaptionIcon is shown and
                    // txtCaption is 377 pixels. IMC, IMF, IFF, IMH, IMM, IMN, IMR, IMI and IFI use
                    // this mode. BTI and BFI share IMI's Import link but keep the standard caption
                    // row.
                    ibtCaption.Visible = false;
                    ibtCaptionDes.Visible = false;
                    ibtCaptionIcon.Visible = true;
                    txtCaption.Width = Unit.Pixel(377);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // IMF matches BFF in every setting (Type=BTF, Base64 Data, 700 by 400, keys 094
                // and 416) except that the caption row is in icon mode.
                case "IMF"://dynamicznie dodaj obraz do formularza na podstawie danych z defnicji funkcji zwrotnej
                    btnControlSource.Visible = true; //probuj zaczytac dane z pliku
                    btnControlSource2.Visible = false; //wpisz recznie nazwy
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 700;
                    btnControlSource.ARxModalHeight = 400;
                    // The link is the BTF form, identical to BTF, BFF and IFF.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=BTF&Data=" + Bramero.Base.BaseClass.Shareds.Base64Encode(txtControlSource.Text); //wymagane podanie Nazwy pliku
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = false;
                    ibtCaptionDes.Visible = false;
                    ibtCaptionIcon.Visible = true;
                    txtCaption.Width = Unit.Pixel(377);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // IFF produces the same settings as IMF, link and icon-mode captions included.
                case "IFF"://dynamicznie dodaj obrazy z katalogu
                    btnControlSource.Visible = true; //probuj zaczytac dane z pliku
                    btnControlSource2.Visible = false; //wpisz recznie nazwy
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 700;
                    btnControlSource.ARxModalHeight = 400;
                    // This link text is identical to IMF's.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=BTF&Data=" + Bramero.Base.BaseClass.Shareds.Base64Encode(txtControlSource.Text); //wymagane podanie Nazwy pliku
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = false;
                    ibtCaptionDes.Visible = false;
                    ibtCaptionIcon.Visible = true;
                    txtCaption.Width = Unit.Pixel(377);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // IMH is the icon-mode counterpart of BTH: all source buttons are hidden and their
                // modal properties are left as they were.
                case "IMH"://dynamicznie dodaj obrazy z funkcji zwrotnej
                    // With every source button hidden, no dialog can be opened for this type, so
                    // no link is built.
                    btnControlSource.Visible = false;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = false;
                    ibtCaptionDes.Visible = false;
                    ibtCaptionIcon.Visible = true;
                    txtCaption.Width = Unit.Pixel(377);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // IMM opens the DDL dialog, 890 by 340 with Type=DDL, using the action-style
                // labels. It differs from BTM only in its icon-mode caption row.
                case "IMM"://pobierz dane z bazy dla kontrolki typu Image MultiListBox
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 890;
                    btnControlSource.ARxModalHeight = 340;
                    // The link text is the same as DDL, BTM and CHL.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=DDL";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = false;
                    ibtCaptionDes.Visible = false;
                    ibtCaptionIcon.Visible = true;
                    txtCaption.Width = Unit.Pixel(377);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");
                    
                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // IMN copies BTN's two-button setup: a 580 by 110 dialog with Type=BTN and raw
                // Data, plus an 890 by 340 dialog with a bare FID link. Only the caption row
                // differs, being in icon mode.
                case "IMN"://dynamicznie dodaj przyciski do formularza na podstawie danych z funkcji zwrotnej
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = true; //wpisz recznie nazwy
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 580;
                    btnControlSource.ARxModalHeight = 110;
                    btnControlSource2.ARxModalWidth = 890; //dla dYformsDatasources.Instance.SELECT
                    btnControlSource2.ARxModalHeight = 340;
                    // The raw control source text is appended under Data, just as in BTN.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=BTN&Data=" + txtControlSource.Text; //wymagane podanie Nazwy pliku
                    btnControlSource2.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString();
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = false;
                    ibtCaptionDes.Visible = false;
                    ibtCaptionIcon.Visible = true;
                    txtCaption.Width = Unit.Pixel(377);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // IMR matches BTR, including Type=BTR, the 710 by 500 size and the labels. The
                // caption row is in icon mode.
                case "IMR"://dynamicznie dodaj obraz do formularza na podstawie danych z defnicji funkcji zwrotnej
                    btnControlSource.Visible = true; //probuj zaczytac dane z pliku
                    btnControlSource2.Visible = false; //wpisz recznie nazwy
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 710;
                    btnControlSource.ARxModalHeight = 500;
                    // This uses the same two-step escaping as BTR. For example, c:\x's becomes
                    // c:\\x\'s, so the steps must stay in this order.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=BTR&Data=" + txtControlSource.Text.Replace(@"\", @"\\").Replace(@"'", @"\'");
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = false;
                    ibtCaptionDes.Visible = false;
                    ibtCaptionIcon.Visible = true;
                    txtCaption.Width = Unit.Pixel(377);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // BTI opens a 580 by 130 dialog whose link sends Type=Import with no Data. The
                // dialog does not receive the current control source text. The captions stay in
                // standard mode.
                case "BTI"://pobierz dane z bazy do obraz jako icon-rekordu z pamieci
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 580;
                    btnControlSource.ARxModalHeight = 130;
                    // For form 12, the link reads SourceConfig.aspx?FID=12&Type=Import. BFI, IMI
                    // and IFI build this same text.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=Import";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");
                    break;
                // BFI produces the same settings as BTI, standard caption row included.
                case "BFI"://dodaj dynamicznie pole typu edytor html w celu wyswietlenia pliktu obraz do formularza na podstawie danych z defnicji funkcji zwrotnej
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 580;
                    btnControlSource.ARxModalHeight = 130;
                    // This is the same Import link as BTI.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=Import";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // IMI uses the Import link and the 580 by 130 size like BTI, with the caption row
                // in icon mode.
                case "IMI"://dynamicznie dodaj dynamicznie pole typu edytor html w celu wyswietlenia pliktu obraz do formularza na wstawionej lini
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 580;
                    btnControlSource.ARxModalHeight = 130;
                    // This link is identical to the BTI link.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=Import";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = false;
                    ibtCaptionDes.Visible = false;
                    ibtCaptionIcon.Visible = true;
                    txtCaption.Width = Unit.Pixel(377);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // IFI produces the same settings as IMI.
                case "IFI"://dodaj dynamicznie do formularza na wstawionej lini
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 580;
                    btnControlSource.ARxModalHeight = 130;
                    // The Import link here is again identical to BTI's.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=Import";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = false;
                    ibtCaptionDes.Visible = false;
                    ibtCaptionIcon.Visible = true;
                    txtCaption.Width = Unit.Pixel(377);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg416, "Komunikat potwierdzenia operacji");
                    
                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // CHK shows no source button. Among the branches that hide every source button, it
                // is the only one that pairs require key 094 with message key 152.
                case "CHK"://walidacja tylko przezzyciu przycisku

                    // No modal properties are assigned, so the hidden buttons keep whatever values
                    // they already held.
                    btnControlSource.Visible = false;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg094, "Walidacja danych");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // RPR opens a 790 by 550 dialog with Type=RPR and Base64-encoded Data. Its labels
                // match DDL, with keys 065 and 152.
                case "RPR"://pobierz dane z bazy dla podformularza
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;

                    btnControlSource.ARxModalWidth = 790; //dla GridView
                    btnControlSource.ARxModalHeight = 550;
                    // The control source text is Base64-encoded here, as in the BTF, BTC, CHA and
                    // WRD branches.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=RPR&Data=" + Bramero.Base.BaseClass.Shareds.Base64Encode(txtControlSource.Text);
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // CHA is the only branch that shows btnControlSource3. It still assigns
                // btnControlSource's size and link (790 by 420, Type=CHA, Base64 Data) even though
                // that button is hidden.
                case "CHA"://pobierz dane z bazy dla podformularza
                    btnControlSource.Visible = false;
                    btnControlSource2.Visible = false;
                    // No modal properties are assigned to btnControlSource3 anywhere in this
                    // switch, so the button keeps whatever was set for it before this call.
                    btnControlSource3.Visible = true;

                    btnControlSource.ARxModalWidth = 790; //dla GridView
                    btnControlSource.ARxModalHeight = 420;
                    // This link is stored on the hidden first button, not on the third button made
                    // visible above.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=CHA&Data=" + Bramero.Base.BaseClass.Shareds.Base64Encode(txtControlSource.Text);
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // WRD opens a 700 by 200 dialog with Type=WRD and Base64-encoded Data. Its labels
                // match DDL.
                case "WRD"://pobierz dane z bazy dla podformularza
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;

                    btnControlSource.ARxModalWidth = 700;
                    btnControlSource.ARxModalHeight = 200;
                    // For form 12, the link starts SourceConfig.aspx?FID=12&Type=WRD&Data=
                    // followed by the encoded control source text.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString() + "&Type=WRD&Data=" + Bramero.Base.BaseClass.Shareds.Base64Encode(txtControlSource.Text);
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // TXT opens an 890 by 340 dialog with a link carrying only FID, as LBC does. It
                // keeps DDL's labels, including the standard read-only key 063.
                case "TXT"://zdefiniuj na zakladce xsl
                    btnControlSource.Visible = true;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnControlSource.ARxModalWidth = 890; //dla dYformsDatasources.Instance.SELECT
                    btnControlSource.ARxModalHeight = 340;
                    // With no Type or Data parameter, this link text is the same for TXT, LBC and
                    // BTN's second button.
                    btnControlSource.ARxModalFormLink = "SourceConfig.aspx?FID=" + this.CurrentForm.ToString();
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");
                    
                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");

                    break;
                // This branch handles any code not listed above, including an empty selection. All
                // source buttons are hidden and their modal properties are left as they were. The
                // caption and validation rows are standard, and the labels use keys 065 and 152. A
                // new type code must get its own case, or it lands here without a source dialog.
                default:
                    btnControlSource.Visible = false;
                    btnControlSource2.Visible = false;
                    btnControlSource3.Visible = false;
                    btnValidate.ARxOnClick = "window.open('http://codeguru.pl/article-696.aspx', '');";
                    lblRequire.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg065, "Pole wymagane");
                    lblReadOnly.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg063, "Tylko do odczytu");

                    ibtCaption.Visible = true;
                    ibtCaptionDes.Visible = true;
                    ibtCaptionIcon.Visible = false;
                    txtCaption.Width = Unit.Pixel(353);

                    btnValidate.Visible = true;
                    btnValidatePop.Visible = false;
                    ibtnValidateSamples.Visible = true;
                    txtValidateQuery.Width = Unit.Pixel(353);
                    // Key 152, the validation-error wording, matches the DDL branch, so unlisted
                    // codes get the same message label as DDL.
                    lblValidateQueryMessage.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg152, "Komunikat błędu walidacji danych");

                    lblAutopostback.Text = mySettings.GetAdminMsg(base.LoginUser, dtVS_LangMsgsAdmin.eMsg.UsoloAdminMsg353, "Autopostback");
                    break;
            }
        }
    }
}
