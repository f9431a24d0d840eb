/*
 * Produces HTML and script text for pages that use jQuery plugins. initializeJQFile returns the
 * script and stylesheet includes, plus small functions and a floating icon that mark unsaved
 * changes. bindingJQControl returns a pageLoad function that attaches tooltips and date, date-time
 * and time pickers according to the configuration and the look-and-feel control's flags. On tab
 * pages whose form confirms changes, it also resets and repositions that change icon. The second
 * output's script calls functions defined by the first, so both belong in the same page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Text;
using Bramero.Vision.Lib;
using Bramero.Vision.Lib.Data;
using Bramero.Base.Controls;

namespace Bramero.Vision
{
    public class jQueryTool
    {
        /// <summary>
        /// All paths are site-root relative; the three derived fields are computed once when the
        /// type initializes, so assigning jQueryDirectory later does not change them.
        /// </summary>
        public static String jQueryDirectory = "/jQuery";
        public static String jQueryJSDirectory = jQueryDirectory +"/js";
        public static String jQueryCSSDirectory = jQueryDirectory + "/css";
        public static String jQueryImagesDirectory = jQueryDirectory + "/Images";

        public static String initializeJQFile()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<script src=\"").Append(jQueryJSDirectory).Append("/jquery-1.4.4.min.js\" type=\"text/javascript\"></script>");
            sb.Append("<script src=\"").Append(jQueryJSDirectory).Append("/jquery-ui-1.8.7.custom.min.js\" type=\"text/javascript\"></script>");
            sb.Append("<script src=\"").Append(jQueryJSDirectory).Append("/jquery-ui-timepicker-addon.js\" type=\"text/javascript\"></script>");
            sb.Append("<script src=\"").Append(jQueryJSDirectory).Append("/jquery.cluetip.js\" type=\"text/javascript\"></script>");
            sb.Append("<link href=\"").Append(jQueryCSSDirectory).Append("/jquery.ui.all.css\" rel=\"stylesheet\" type=\"text/css\" />");
            // __checkConfirm returns true when the hidden __cc field is not '1'. When it is '1' it
            // asks the user and, on consent, clears the flag before allowing the action; otherwise
            // it cancels the action.
            sb.Append("<script type=\"text/javascript\" language=\"javascript\">function __checkConfirm(){if(document.getElementById('__cc').value=='1'){if(confirm('Nie zapisane zmiany! Czy chcesz kontynuować bez zapisania ?')){__cclear();return true;}else return false;}else return true;}");
            // __cchange sets the flag to 1 and shows the change icon on the dchange element,
            // __cclear undoes both, and __cpos moves that element to the position of a given
            // element.
            sb.Append("function __cchange(evt){document.getElementById('dchange').style.backgroundImage = 'url(Images/change16.png)';document.getElementById('dchange').title='Nie zapisane zmiany.';document.getElementById('__cc').value=1;}");
            sb.Append("function __cclear(){document.getElementById('dchange').style.backgroundImage = '';document.getElementById('dchange').title='';document.getElementById('__cc').value='';}");
            sb.Append("function __cpos(obj){var x;var y;var d; x=findPosSimple(obj)[0];y=findPosSimple(obj)[1];d=document.getElementById('dchange');d.style.top=y+'px';d.style.left=x+'px';}</script>");
            // The functions above find dchange and __cc by ID, so these two elements must be
            // present in the page for the change marking to work.
            sb.Append("\n<div id=\"dchange\"  style=\"width:16px;height:16px;position:absolute;z-index:1111111;border:none;\"><input id=\"__cc\" type=\"hidden\" /></div>");

            sb.Append("<style>\r\n");
            sb.Append("\r\n");
            sb.Append("</style>");

            return sb.ToString();
        }

        public static String bindingJQControl(ARxLookAndFeel lf)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<script type=\"text/javascript\">");

            // ASP.NET AJAX calls a global pageLoad after the initial load and after each partial
            // postback, so the bindings below are reapplied to controls replaced by an update
            // panel.
            sb.Append("function pageLoad(sender, args) {");
            // Tooltips on inputs, selects, spans, textareas, links and divs are bound only when
            // JQUERY_TIP is set; splitTitle '|' splits the title attribute into heading and body
            // at the pipe.
            if (Base.Configuration.Configure.JQUERY_TIP)
            {
                sb.Append(@"$(document).ready(function() {
                $('input.tips').cluetip({ splitTitle: '|' });
                $('select.tips').cluetip({ splitTitle: '|' });
                $('span.txt').cluetip({ splitTitle: '|' });
                $('textarea.tips').cluetip({ splitTitle: '|' });
                $('a.tips').cluetip({ splitTitle: '|' });
                $('div.tips').cluetip({ splitTitle: '|' });
                
                //$('#
            });");
            }

            // Image tooltips are always bound; they are sticky and close via the close image or on
            // mouse-out.
            sb.Append(@"$(document).ready(function() {
                $('img.tips').cluetip({ splitTitle: '|',arrows: true, 
  dropShadow: false,
  hoverIntent: false,
  sticky: true,
  mouseOutClose: true,
  closePosition: 'title',
  closeText: '<img  src=""Images/16x16/close.png"" alt=""Zamknij"" />'});
                
            });");

            // Each picker is attached only when its StyleShema flag is set. The classes dtj, ddj
            // and ttj select date-time, date and time inputs, and all are given the yy-mm-dd date
            // format, Monday as first day and a button image from jQueryImagesDirectory.
            if (lf.StyleShema.registerDTJ)
            {
                sb.Append(@"$(document).ready(function() {
        $('input.dtj').datetimepicker(
                    {
                        hourGrid: 4,
                        minuteGrid: 10,
                        changeMonth: true,
                        changeYear: true,
                        prevText: '<',
                        nextText: '>',
                        dayNamesMin: ['Ni', 'Po', 'Wt', 'Śr', 'Cz', 'Pt', 'So'],
                        monthNames: ['Styczeń', 'Luty', 'Marzec', 'Kwiecień', 'Maj', 'Czerwiec', 'Lipiec', 'Sierpień', 'Wrzesień', 'Październik', 'Listopad', 'Grudzień'],
                        monthNamesShort: ['Sty', 'Lut', 'Mar', 'Kwi', 'Maj', 'Cze', 'Lip', 'Sie', 'Wrz', 'Paź', 'Lis', 'Gru'],
                        timeText: 'Czas',
                        hourText: 'godz',
                        minuteText: 'min',
                        secondText: 'sek',
                        currentText: 'Teraz',
                        closeText: 'OK',
                        dateFormat: 'yy-mm-dd',
                        showOn: 'button',
                        buttonImage: '" + jQueryImagesDirectory + @"/calendar.gif',
                        buttonImageOnly: true,
                        firstDay: 1,
                        showWeek: true 
                    } 
                )
               });");
            }
            if (lf.StyleShema.registerDDJ)
            {
                sb.Append(@"$(document).ready(function() {
        $('input.ddj').datepicker(
                    {
                        changeMonth: true,
                        changeYear: true,
                        prevText: '<',
                        nextText: '>',
                        dayNamesMin: ['Ni', 'Po', 'Wt', 'Śr', 'Cz', 'Pt', 'So'],
                        monthNames: ['Styczeń', 'Luty', 'Marzec', 'Kwiecień', 'Maj', 'Czerwiec', 'Lipiec', 'Sierpień', 'Wrzesień', 'Październik', 'Listopad', 'Grudzień'],
                        monthNamesShort: ['Sty', 'Lut', 'Mar', 'Kwi', 'Maj', 'Cze', 'Lip', 'Sie', 'Wrz', 'Paź', 'Lis', 'Gru'],
                        currentText: 'Teraz',
                        closeText: 'OK',
                        dateFormat: 'yy-mm-dd',
                        showOn: 'button',
                        buttonImage: '" + jQueryImagesDirectory + @"/calendar.gif',
                        buttonImageOnly: true,
                        firstDay: 1,
                        showWeek: true 
                    } 
                )
               });");
            }
            if (lf.StyleShema.registerTTJ)
            {
                sb.Append(@"$(document).ready(function() {
        $('input.ttj').timepicker(
                    {
                        timeOnlyTitle:'Wybierz czas',
                        hourGrid: 4,
                        minuteGrid: 10,
                        timeText: 'Czas',
                        hourText: 'godz',
                        minuteText: 'min',
                        secondText: 'sek',
                        currentText: 'Teraz',
                        closeText: 'OK',
                        dateFormat: 'yy-mm-dd',
                        showOn: 'button',
                        buttonImage: '" + jQueryImagesDirectory + @"/clock.png',
                        buttonImageOnly: true,
                        firstDay: 1,
                        showWeek: true 
                    } 
                )
               });");
            }

            //zmiana danych - proba ustawienia komunikatu o zmianie
            if (lf.Page is IARTabPage)
            {
                Simple2 mySimple = ((IARTabPage)lf.Page).mySimple1;
                myObject my = mySimple.myObject;

                // Only tab pages whose session object has a form ID and whose form enables
                // ConfirmChanges get change-indicator handling. If the page's state control holds
                // '1' the indicator is cleared, and then the icon is moved over the content panel,
                // whose client ID is the component's ClientID plus _plnContent.
                if (my._FormID != null && my.myConfigure.Form.F_ConfirmChanges)
                {
                    sb.Append("if(document.getElementById('").Append(mySimple.GetStateControlID()).Append("').value=='1'){__cclear();}");
                    sb.Append("__cpos(document.getElementById('").Append(mySimple.ClientID).Append("_plnContent'));");
                }
            }
            // This string closes the pageLoad function opened above, so it must stay after every
            // conditional block and before the closing script tag.
            sb.Append("window.status='Sample Soft www.samplesoft.example';}");

            sb.Append("</script>");
            return sb.ToString();
        }
    }
}
