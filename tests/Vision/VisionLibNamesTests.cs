/*
 * Checks the Vision library's message lookups and code aliases by calling them directly: each test
 * builds its own input and asserts on the returned text or mapped value, sharing no state and
 * needing no site or database. The message tests walk every enum member, so adding a member
 * without a text makes them fail.
 */
using System;
using System.Collections;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Xunit;

namespace Enterprise.Tests.Vision
{
    /// <summary>004 as the Vision pages (003) use it: the message texts and the pages' names for 004's members.</summary>
    public class VisionLibNamesTests
    {
        [Fact]
        public void AdminMessage_PageMember_GivesItsTextInEachLanguage()
        {
            Assert.Equal("Nazwa tabeli", dtVS_LangMsgsAdmin.DB_GetCustomMsg("", dtVS_LangMsgsAdmin.eMsg.lblFTableName_Text, ""));
            Assert.Equal("Table name", dtVS_LangMsgsAdmin.DB_GetCustomMsg("EN", dtVS_LangMsgsAdmin.eMsg.lblFTableName_Text, ""));
        }

        [Fact]
        public void AdminMessages_EveryMember_HasATextInEachLanguage()
        {
            foreach (dtVS_LangMsgsAdmin.eMsg m in Enum.GetValues(typeof(dtVS_LangMsgsAdmin.eMsg)))
            {
                // The member's name is the failure message, so a failing run names the member that
                // lacks a text.
                Assert.False(string.IsNullOrEmpty(dtVS_LangMsgsAdmin.DB_GetCustomMsg("Polski", m, "")), m.ToString());
                Assert.False(string.IsNullOrEmpty(dtVS_LangMsgsAdmin.DB_GetCustomMsg("EN", m, "")), m.ToString());
            }
        }

        [Fact]
        public void UserMessages_EveryMember_HasABuiltInDefault()
        {
            // Only non-null is required here, so an empty default would pass; the asserts below
            // pin four exact texts.
            foreach (dtVS_LangMsgs.eMsg m in Enum.GetValues(typeof(dtVS_LangMsgs.eMsg)))
                Assert.NotNull(dtVS_LangMsgs.DB_GetCustomMsg("", m));
            Assert.Equal("Excluir Relatório", dtVS_LangMsgs.DB_GetCustomMsg("", dtVS_LangMsgs.eMsg.UserReports_Caption18));
            Assert.Equal("Salvar", dtVS_LangMsgs.DB_GetCustomMsg("", dtVS_LangMsgs.eMsg.Button_Save));
            Assert.Equal("Texto", dtVS_LangMsgs.DB_GetCustomMsg("", dtVS_LangMsgs.eMsg.UserReportsDdlParamsTXT));
            Assert.Equal("Necessário informar um valor", dtVS_LangMsgs.DB_GetCustomMsg("", dtVS_LangMsgs.eMsg.SimpleControlRequireMsg));
        }

        [Fact]
        public void ControlTypeAlias_DrivesTheControlOfItsCode()
        {
            dtVS_FormFields f = new dtVS_FormFields();
            f.F_ControlType = "TXT";
            Assert.Equal(dtVS_FormFields.eControlType.TextBox, f.F_ControlType_);
            // Both asserts on the same value pass only because TextBox and ARX_TEXTBOX are the
            // same enum value.
            Assert.Equal(dtVS_FormFields.eControlType.ARX_TEXTBOX, f.F_ControlType_);
            // The full control name is accepted as a code too and maps to the BTC member.
            f.F_ControlType = "ARX_BUTTON_WITH_CHECKED";
            Assert.Equal(dtVS_FormFields.eControlType.BTC, f.F_ControlType_);
        }

        [Fact]
        public void FormTypeAlias_StoresTheCode()
        {
            dtVS_Forms f = new dtVS_Forms();
            f.__ObjType = dtVS_Forms.eFormType.FormListRecord;
            // Setting the enum property writes its string code, here FormListRecord to "DTL".
            Assert.Equal("DTL", f.F_ObjType);
        }

        [Fact]
        public void FieldComparer_ByName_OrdersByFieldName()
        {
            // IDs run opposite to names, so a sort by ID would keep a first; b coming first shows
            // the names were compared.
            dtVS_FormFields a = new dtVS_FormFields { F_FieldID = "A", F_FieldName = "Zeta" };
            dtVS_FormFields b = new dtVS_FormFields { F_FieldID = "B", F_FieldName = "Alpha" };
            ArrayList list = new ArrayList { a, b };
            list.Sort(new dtVS_FormFieldsComparer { ComparisonMethod = dtVS_FormFieldsComparer.ComparisonType.ByName });
            Assert.Same(b, list[0]);
        }
    }
}
