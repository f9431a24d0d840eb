/*
 * Orders ListItem objects by their Text alone, ignoring case, through CaseInsensitiveComparer;
 * item values are not compared, and non-ListItem arguments throw InvalidCastException.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Bramero.Vision
{
    // sortowanie listboxa
    public class ListItemComparer : IComparer
    {
        public int Compare(object compareObject1, object compareObject2)
        {
            ListItem first = (ListItem)compareObject1;
            ListItem second = (ListItem)compareObject2;

            CaseInsensitiveComparer myCaseInsensitiveComparer = new CaseInsensitiveComparer();
            return myCaseInsensitiveComparer.Compare(first.Text, second.Text);
        }
    }
}
