/*
 * Handles the button clicks on the admin page that edits forms and their controls. Most handlers
 * open a popup window whose query string is built from CurrentForm, CurrentControl or the user's
 * language. Some first put a textbox value into session state for the popup to read. The others
 * write through dtVS_Forms and dtVS_FormFields and then reload the tree and editors. CurrentForm
 * and CurrentControl are shared page state: btnLoadTree_Click sets CurrentForm from the form
 * dropdown and clears CurrentControl, while saving, copying and deleting a control set
 * CurrentControl before reloading so the tree and editor show that control.
 */
namespace Bramero.Vision
{
    using Bramero.Base.Controls;
    using Bramero.Vision.Lib;
    using Bramero.Vision.Lib.Data;
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    public partial class Admin : VisionAdminBasePage
    {
        //------------------------------------------------------------------------ 

        protected void btnExportObj_Click(object sender, EventArgs e)
        {
            // The export is keyed by the form name typed in txtFFormName, not by CurrentForm. It
            // is built by doExport, handed to the page by getFileForWeb, and only then closed, so
            // Close must stay last.
            ObjectExport objectExp = new ObjectExport(ObjectExport.eObjectKind.Form, txtFFormName.Text, mySettings.APPCODE, LoginUser.UserID);
            objectExp.doExport();
            objectExp.getFileForWeb(Page);
            objectExp.Close();
        }

        protected void btnFormTrans_Click(object sender, EventArgs e)
        {
            // With no logged-in user the LANGID parameter is sent empty rather than failing on a
            // null reference.
            openNewWindow("LangMsgsConfig.aspx?FID=" + this.CurrentForm.ToString()
                                         + "&LANGID=" + (LoginUser == null ? "" : LoginUser.LangID)
                                         + "&OBJTYPE=FORM","900","465");
        }

        protected void btnFieldTrans_Click(object sender, EventArgs e)
        {
            // Same window as the form translation, but OBJTYPE=FIELD and FD add the current
            // control, so CurrentControl should name a control when this runs.
            openNewWindow("LangMsgsConfig.aspx?FID=" + this.CurrentForm.ToString() + "&LANGID=" + (LoginUser == null ? "" : LoginUser.LangID) 
                                            + "&OBJTYPE=FIELD&FD=" + this.CurrentControl.ToString(),"900","465");
        }

        protected void btnShowHelp_Click(object sender, EventArgs e)
        {
            this.openNewWindow("SimpleForm.aspx?FID=SYS_HELPCFG&OBJ="+this.CurrentForm.ToString(),"600","450");
        }

        protected void btnFAddFormGroup_Click(object sender, EventArgs e)
        {
            this.openNewWindow("SimpleForm.aspx?FID=SYS_FORMGROUPS", "600", "450");
        }

        protected void btnFFormGroupRefresh_Click(object sender, EventArgs e)
        {
            doLoadFDdlGroupID();
        }

        protected void btnSetControls_Click(object sender, EventArgs e)
        {
            // Lays the form's fields out on a grid in the order the query returns them. Within a
            // panel group, columns fill up to the count chosen in ddlColumnsCount and then a new
            // row starts. Each new panel group restarts at row 1. Every field is saved on its own
            // with DB_Update.
            dtVS_FormFields[] frmflds = dtVS_FormFields.DB_GetByFormIDToSet(this.CurrentForm.ToString());
            if (frmflds.Length > 0)
            {
                int clmn = 1;
                int rw = 1;
                string panelgrp = "";
                bool fst = true;
                foreach (var item in frmflds)
                {
                    // Worked example with 2 columns and fields A, B, C in group P and D in group
                    // Q: A gets (col 1, row 1) as the first field, B gets (2, 1), C wraps to (1,
                    // 2), and D starts group Q at (1, 1). With 1 column every field of a group
                    // gets the next row.
                    if (!fst)
                        if (clmn < int.Parse(ddlColumnsCount.SelectedValue) && item.F_PanelGroup == panelgrp)
                            clmn++;
                        else
                        {
                            clmn = 1;
                            if (item.F_PanelGroup != panelgrp)
                                rw = 1;
                            else
                                rw++;
                        }
                    else
                        fst = false;
                        
                    panelgrp = item.F_PanelGroup;
                    item.F_NoColumn = clmn;
                    item.F_NoRow = rw;
                    item.DB_Update();
                }
            }


        }
        //------------------------------------------------------------------------ 
        // wywolanie przeglądania html
        protected void btnFTitleDes_Click(object sender, EventArgs e)
        {
            // The text travels to HtmlDesign.aspx through the shared session key tmpHtmlDesign,
            // and co names the textbox it came from. Every designer button below uses the same
            // key, so opening a second designer replaces the text of the first.
            Session["tmpHtmlDesign"] = txtFTitle.Text;
            this.openNewWindow("HtmlDesign.aspx?co=txtFTitle", "600", "490");
        }
        // wywolanie przeglądania html
        protected void btnAltSavePromptDes_Click(object sender, EventArgs e)
        {
            Session["tmpHtmlDesign"] = txtAltSavePrompt.Text;
            this.openNewWindow("HtmlDesign.aspx?co=txtAltSavePrompt", "600", "490");
        }
        // wywolanie przeglądania html
        protected void btnAltRequirePromptDes_Click(object sender, EventArgs e)
        {
            Session["tmpHtmlDesign"] = txtAltRequirePrompt.Text;
            this.openNewWindow("HtmlDesign.aspx?co=txtAltRequirePrompt", "600", "490");
        }
        // wywolanie przeglądania html
        protected void btnFieldTransDes_Click(object sender, EventArgs e)
        {
            Session["tmpHtmlDesign"] = txtCaption.Text;
            this.openNewWindow("HtmlDesign.aspx?co=txtCaption", "600", "490");
        }

        protected void btnCGridHeaderTextDes_Click(object sender, EventArgs e)
        {
            Session["tmpHtmlDesign"] = txtCGridHeaderText.Text;
            this.openNewWindow("HtmlDesign.aspx?co=txtCGridHeaderText", "600", "490");
        }
        // wywolanie przeglądania html
        protected void btnValidateQueryMessageDes_Click(object sender, EventArgs e)
        {
            Session["tmpHtmlDesign"] = txtValidateQueryMessage.Text;
            this.openNewWindow("HtmlDesign.aspx?co=txtValidateQueryMessage", "600", "490");
        }
        // wywolanie przeglądania html
        protected void btnCallbackMessageDes_Click(object sender, EventArgs e)
        {
            Session["tmpHtmlDesign"] = txtCallbackMessage.Text;
            this.openNewWindow("HtmlDesign.aspx?co=txtCallbackMessage", "600", "490");
        }

        protected void btnTxtTooltipDes_Click(object sender, EventArgs e)
        {
            Session["tmpHtmlDesign"] = txtTooltip.Text;
            this.openNewWindow("HtmlDesign.aspx?co=txtTooltip", "600", "490");
        }

        protected void btnCustOrder_Click(object sender, EventArgs e)
        {
            // The custom order text is passed in session under tmpCustOrder, and the window gets
            // only the form ID in its query string.
            Session["tmpCustOrder"] = txtCustOrder.Text;
            this.openNewWindow("CustOrder.aspx?FID=" + this.CurrentForm.ToString(), "600", "200");
        }


        protected void btnDefaultReg_Click(object sender, EventArgs e)
        {
            // The default value goes into session under the key tmDefaultValue before Object.aspx
            // opens for the current form.
            Session["tmDefaultValue"] = txtDefaultValue.Text;
            this.openNewWindow("Object.aspx?FID=" + this.CurrentForm.ToString(), "600", "200");
        }

        protected void btnControlRights_Click(object sender, EventArgs e)
        {
            openNewWindow("Rights.aspx?FID=" + CurrentForm + "&FD=" + CurrentControl, "1000","630");
        }

        protected void btnChangeFormName_Click(object sender, EventArgs e)
        {
            // res stays 0 when the rename call throws or returns something that is not a number,
            // so any such failure shows the "form already exists" message below.
            int res = 0;
            try
            {
                res = int.Parse(dtVS_Forms.DB_ChangeFormName(txtFFormName.Text, CurrentForm));
            }
            catch (Exception)
            { }
            if (res == 1)
            {
                // The order matters. The form list is refreshed first so the new name exists in
                // ddlForms, then it is selected, then the tree is reloaded from that selection.
                btnRefresh_Click(null, null);
                try
                {
                    // Setting a value the dropdown does not contain throws, and that exception is
                    // ignored here, so the tree then loads whatever form is selected.
                    ddlForms.SelectedValue = txtFFormName.Text;
                }
                catch (Exception) { }
                btnLoadTree_Click(null, null);
                lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblFormInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG_INFOFORMNAMECHANGED, "Zmieniono kod formatki.");
            }
            else
            {
                lblFormInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblFormInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG_INFOFORMEXISTS, "Istnieje już taka formatka. Podaj inną nazwę.");
            }
        }



        //------------------------------------------------------------------------ 
        //------------------------------------------------------------------------ 
        // konctrolki

        protected void btnCNewControl_Click(object sender, EventArgs e)
        {
            // Clearing CurrentControl and setting IsNewControl makes the save handler run the
            // duplicate-ID check before the first save.
            CurrentControl = "";
            IsNewControl = true;
            doClearControl();
            mvMain.SetActiveView(mvControl);
            setCurrentTabControl();
            this.IsBtnCtrSourceEnabled();

        }

        protected void btnCSaveControl_Click(object sender, EventArgs e)
        {
            // These three IDs are reserved and compared after lowercasing, so "BtnSave" is refused
            // as well.
            if (txtFieldID.Text.ToLower() == "btnaddnew" || txtFieldID.Text.ToLower() == "btnsave" || txtFieldID.Text.ToLower() == "btndelete")
            {
                lblControlInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                lblControlInfo.Text = string.Format(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG_INFOCONTROLIDNOTALLOW, "Nie można utworzyć kontrolki o ID {0}. ID zastrzeżone."),txtFieldID.Text);
                return;
            }
            if (IsNewControl)
            {
                // The new-control flag is cleared only once the ID passes the duplicate check, so
                // saving again after a rejected duplicate checks again.
                dtVS_FormFields fld = dtVS_FormFields.DB_GetByID(txtFieldID.Text, txtFormID.Text);
                if (fld != null)
                {
                    lblControlInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                    lblControlInfo.Text = string.Format(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG_CONTROLWITHIDEXISTS, "Kontrolka {0} już istnieje."),txtFieldID.Text);
                    return;
                }
                IsNewControl = false;
            }
            // After saving, the typed ID becomes CurrentControl. The tree is rebuilt before the
            // control editor reloads it.
            doSaveControl();
            CurrentControl = txtFieldID.Text;
            doLoadTree();
            doLoadControl();
        }

        protected void btnCDeleteControl_Click(object sender, EventArgs e)
        {
            // btnLoadTree_Click rereads the form from ddlForms, clears CurrentControl again and
            // selects the root node. The form view is then shown explicitly.
            doDeleteControl();
            CurrentControl = "";
            this.btnLoadTree_Click(null, null);
            mvMain.SetActiveView(mvForm);
        }

        protected void btnFieldName_Click(object sender, EventArgs e)
        {
            // With no table name typed, the form's own table is used. If the form record is not
            // found, no window opens.
            if (txtFTableName.Text == "")
            {
                dtVS_Forms frm = dtVS_Forms.DB_GetByID(this.CurrentForm);
                if (frm != null)
                    openNewWindow("TableAndFields.aspx?co=txtFieldName&type=fields&tab=" + frm.F_TableName + "&field=" + txtFieldName.Text 
                                                    + "&FID=" + this.CurrentForm, "460", "160");
            }
            else
            {
                // The chosen field is written back into txtFieldName, named by co. The current
                // field name is sent so the picker can start from it.
                openNewWindow("TableAndFields.aspx?co=txtFieldName&type=fields&tab=" + txtFTableName.Text + "&field=" + txtFieldName.Text
                                                    + "&FID=" + this.CurrentForm, "460", "160");
            }
        }

        protected void btnSrcFieldName_Click(object sender, EventArgs e)
        {
            // Works the same as the field picker above, but for the source table and
            // txtSrcFieldName.
            if (txtSrcTableName.Text == "")
            {
                dtVS_Forms frm = dtVS_Forms.DB_GetByID(this.CurrentForm);
                if (frm != null)
                    openNewWindow("TableAndFields.aspx?co=txtSrcFieldName&type=fields&tab=" + frm.F_TableName + "&field=" + txtSrcFieldName.Text
                                                        + "&FID=" + this.CurrentForm, "460", "160");
            }
            else
            {
                openNewWindow("TableAndFields.aspx?co=txtSrcFieldName&type=fields&tab=" + txtSrcTableName.Text + "&field=" + txtSrcFieldName.Text
                                                    + "&FID=" + this.CurrentForm, "460", "160");
            }
        }

        protected void btnCopyControl_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the current control into the form chosen in ddlCCForms under the new ID.
                // The editor switches to the copy only when the target is the current form;
                // otherwise the original stays selected.
                dtVS_FormFields.DB_CopyControl(CurrentControl, CurrentForm, txtNewControlID.Text, ddlCCForms.ARxValue.ToString());
                if (CurrentForm == ddlCCForms.ARxValue.ToString())
                    CurrentControl = txtNewControlID.Text;
                doLoadTree();
                this.doLoadControl();
                this.txtNewControlID.Text = "";
                lblControlInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLOROK);
                lblControlInfo.Text = mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG_INFOCONTROLCOPYOK, "Skopiowano kontrolkę oraz jej uprawnienia.");
            }
            catch (Exception ex)
            {
                lblControlInfo.ForeColor = System.Drawing.ColorTranslator.FromHtml(mySettings.COLORERROR);
                // Errors are told apart by the first line of the exception message. "1" means the
                // ID already exists in the target. "2" means the control was copied without its
                // rights because rights for that ID already exist. Anything else is shown as raw
                // text.
                switch (ex.Message.Split('\n')[0])
                {
                    case "1":
                        lblControlInfo.Text = string.Format(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG_INFOCONTROLCOPYEXISTS, "Kontrolka {0} już istnieje."), txtNewControlID.Text);
                        break;
                    case "2":
                        // The ID is saved before the textbox is cleared so the message can still
                        // show it. Here the editor moves to the copied ID whatever target form was
                        // chosen.
                        string copiedID = txtNewControlID.Text;
                        CurrentControl = copiedID;
                        doLoadTree();
                        doLoadControl();
                        this.txtNewControlID.Text = "";
                        lblControlInfo.Text = string.Format(mySettings.GetAdminMsg(LoginUser, dtVS_LangMsgsAdmin.eMsg.MSG_INFOCONTROLCOPYEXISTSNORIGHT, "Kontrolkę {0} skopiowano bez uprawnień, ponieważ już istnieją."), copiedID);
                        break;
                    default:
                        lblControlInfo.Text = ex.Message;
                        break;
                }
            }
        }
        //------------------------------------------------------------------------ 

        protected void btnLoadTree_Click(object sender, EventArgs e)
        {
            // With nothing selected in the form dropdown, the handler returns and leaves all state
            // and labels as they were.
            if (ddlForms.ARxValue == null) { return; }
            CurrentForm = ddlForms.ARxValue.ToString();
            CurrentControl = "";
            doLoadTree();
            // The root node is selected and the form editor is loaded only when the tree has
            // nodes. The info labels are cleared in either case.
            if (tvObjects.Nodes.Count > 0)
            {
                tvObjects.Nodes[0].Selected = true;
                mvMain.SetActiveView(mvForm);
                doLoadForm();
            }
            lblControlInfo.Text = "";
            lblFormInfo.Text = "";
        }

        protected void btnSort_Click(object sender, EventArgs e)
        {
            // Sorting works through a full tree reload, which also clears CurrentControl and
            // reselects the form.
            this.btnLoadTree_Click(null, null);
        }

        protected void btnFiltr_Click(object sender, EventArgs e)
        {
            // Filtering also works through a full tree reload, with the same reset of
            // CurrentControl and the form view.
            btnLoadTree_Click(null, null);
        }

       
    }
}
