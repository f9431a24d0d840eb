/*
 * Declares two contracts for tab pages with identical members, differing only in whether the two
 * simple properties have type Simple2 or Simple3.
 */
using Bramero.Vision.Lib.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Bramero.Vision
{
    public interface IARTabPage
    {
        void TabSet(Bramero.Vision.Lib.Shareds.sRightItem[] items);
        Simple2 mySimple1 { get; }
        Simple2 mySimple2 { get; }
        string TabID { get; }
        /// <summary>
        /// Gives the link text for one tab record, while TabLinkToTab takes a tab's ordinal
        /// instead.
        /// </summary>
        string TabLink(dtVS_Tabs t);
        string TabLinkToTab(int tabLP);
        string GetConfirm();
    }

    public interface IARTabPage2
    {
        void TabSet(Bramero.Vision.Lib.Shareds.sRightItem[] items);
        Simple3 mySimple1 { get; }
        Simple3 mySimple2 { get; }
        string TabID { get; }
        string TabLink(dtVS_Tabs t);
        string TabLinkToTab(int tabLP);
        string GetConfirm();
    }
}
