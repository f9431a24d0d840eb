using System;
using System.Web.UI.WebControls;
using Bramero.Base.Data;

namespace Bramero.Base.Controls
{
    /// <summary>The application menu of a module (ARxModuleName) as the user's group may see it: its groups, each with its items
    /// (dtSYMenus; an item's F_MenuToolTip is the page it opens).</summary>
    public class ARxMenu : Menu
    {
        public string ARxGroupID { get; set; }
        public string ARxAppCode { get; set; }
        public string ARxDepID { get; set; }
        public string ARxLangID { get; set; }
        public string ARxModuleName { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Items.Count > 0 || string.IsNullOrEmpty(ARxModuleName)) return;
            foreach (dtSYMenus g in dtSYMenus.DB_GetVisibleGroupByModuleForUser(ARxModuleName, ARxGroupID, ARxLangID, ARxAppCode, ARxDepID))
            {
                MenuItem group = new MenuItem(g.F_MenuCaption, g.F_MenuKey) { ToolTip = g.F_ToolTip, Selectable = false };
                foreach (dtSYMenus i in dtSYMenus.DB_GetVisibleItemsByGroupForUser(ARxModuleName, g.F_MenuKey, ARxGroupID, ARxLangID, ARxAppCode, ARxDepID))
                    group.ChildItems.Add(new MenuItem(i.F_MenuCaption, i.F_MenuKey) { ToolTip = i.F_ToolTip, NavigateUrl = i.F_MenuToolTip });
                Items.Add(group);
            }
        }
    }

    /// <summary>The header's horizontal menu, filled by the page.</summary>
    public class ARxExMenu : Menu
    {
        public ARxExMenu()
        {
            Orientation = Orientation.Horizontal;
        }
    }
}
