// Stand-in for OpenFlashChart.OpenFlashChartControl: a chart box that loads its Open Flash Chart 2 JSON from DataFile and draws it in SVG
// (title, bar and line elements over the x-axis labels, pies).
using System.Web;
using System.Web.UI;

namespace OpenFlashChart
{
    public class OpenFlashChartControl : Control
    {
        /// <summary>The address of the chart's JSON; it is written into a quoted script string as it is (callers splice script into it).</summary>
        public string DataFile { get; set; }
        /// <summary>false: each load asks the server anew.</summary>
        public bool EnableCache { get; set; }
        public string LoadingMsg { get; set; }
        /// <summary>CSS lengths, e.g. "100%" or "300px".</summary>
        public string Width { get; set; }
        public string Height { get; set; }

        /// <summary>
        /// Draws only the title, bar and line elements, pies and the x-axis labels; any element
        /// type that is neither pie nor bar-like falls through to a polyline.
        /// </summary>
        private const string Draw =
            "function OFCDraw(d,c){var W=d.clientWidth||400,H=d.clientHeight||300,e=c.elements||[],s='',n=1,mx=0,mn=0,P=['#3366cc','#dc3912','#ff9900','#109618','#990099'];" +
            "function v(o){return o==null?0:typeof o=='object'?+(o.value!=null?o.value:o.top!=null?o.top:o.y||0):+o;}" +
            "function q(t){return String(t).replace(/&/g,'&amp;').replace(/</g,'&lt;');}" +
            "e.forEach(function(el){if(el.type!='pie'){var vs=el.values||[];n=Math.max(n,vs.length);vs.forEach(function(x){mx=Math.max(mx,v(x));mn=Math.min(mn,v(x));});}});" +
            "var ya=c.y_axis||{};if(ya.max!=null)mx=+ya.max;if(ya.min!=null)mn=+ya.min;if(mx==mn)mx=mn+1;" +
            "var t=24,b=H-20,l=40,bw=(W-l-10)/n,nb=e.filter(function(el){return /^bar/.test(el.type);}).length,bi=0;" +
            "function Y(x){return b-(v(x)-mn)*(b-t)/(mx-mn);}" +
            "if(c.title)s+='<text x=\"'+W/2+'\" y=\"16\" text-anchor=\"middle\">'+q(c.title.text||'')+'</text>';" +
            "e.forEach(function(el,k){var col=el.colour||P[k%5],vs=el.values||[];" +
            "if(el.type=='pie'){var sum=0,a=0,cx=W/2,cy=(t+b)/2,R=Math.min(W,b-t)/2-5,cs=el.colours||P;vs.forEach(function(x){sum+=v(x);});" +
            "vs.forEach(function(x,i){var f=v(x)/(sum||1),a2=a+f*2*Math.PI,tt='<title>'+q((x&&x.label)||'')+' '+v(x)+'</title>';" +
            "s+=f>=1?'<circle fill=\"'+cs[i%cs.length]+'\" cx=\"'+cx+'\" cy=\"'+cy+'\" r=\"'+R+'\">'+tt+'</circle>':'<path fill=\"'+cs[i%cs.length]+'\" d=\"M'+cx+','+cy+' L'+(cx+R*Math.sin(a))+','+(cy-R*Math.cos(a))+" +
            "' A'+R+','+R+' 0 '+(f>.5?1:0)+',1 '+(cx+R*Math.sin(a2))+','+(cy-R*Math.cos(a2))+' Z\">'+tt+'</path>';a=a2;});}" +
            "else if(/^bar/.test(el.type)){var w=bw*.8/nb;vs.forEach(function(x,i){var y1=Y(x),y0=Y(0);s+='<rect fill=\"'+col+'\" x=\"'+(l+i*bw+bw*.1+bi*w)+'\" y=\"'+Math.min(y1,y0)+'\" width=\"'+w+'\" height=\"'+Math.abs(y0-y1)+'\"><title>'+v(x)+'</title></rect>';});bi++;}" +
            "else s+='<polyline fill=\"none\" stroke=\"'+col+'\" stroke-width=\"2\" points=\"'+vs.map(function(x,i){return (l+i*bw+bw/2)+','+Y(x);}).join(' ')+'\"/>';});" +
            "if(e.some(function(el){return el.type!='pie';})){s+='<line x1=\"'+l+'\" y1=\"'+b+'\" x2=\"'+(W-10)+'\" y2=\"'+b+'\" stroke=\"#999\"/><text x=\"2\" y=\"'+(t+4)+'\" font-size=\"10\">'+mx+'</text><text x=\"2\" y=\"'+b+'\" font-size=\"10\">'+mn+'</text>';" +
            "(((c.x_axis||{}).labels||{}).labels||[]).forEach(function(x,i){s+='<text x=\"'+(l+i*bw+bw/2)+'\" y=\"'+(H-5)+'\" text-anchor=\"middle\" font-size=\"10\">'+q(x.text||x)+'</text>';});}" +
            "d.innerHTML='<svg width=\"'+W+'\" height=\"'+H+'\">'+s+'</svg>';}";

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            Page.ClientScript.RegisterClientScriptBlock(typeof(OpenFlashChartControl), "OFCDraw", Draw, true);
        }

        /// <summary>
        /// Writes a div holding LoadingMsg and an inline script that fetches DataFile with
        /// XMLHttpRequest and draws the JSON as SVG through OFCDraw, where the library's control
        /// embeds the Flash chart player and hands it the data file; unless EnableCache is set, a
        /// timestamp query parameter makes each fetch go to the server.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            string url = DataFile ?? "";
            if (url.StartsWith("~/")) url = VirtualPathUtility.ToAbsolute("~/") + url.Substring(2);
            writer.Write("<div id=\"" + ClientID + "\" style=\"width:" + (Width ?? "100%") + ";height:" + (Height ?? "300px") + "\">" + HttpUtility.HtmlEncode(LoadingMsg ?? "") + "</div>");
            writer.Write("<script type=\"text/javascript\">function " + ClientID + "_load(){var d=document.getElementById('" + ClientID + "'),u='" + url + "';if(!u)return;" +
                (EnableCache ? "" : "u+=(u.indexOf('?')<0?'?':'&')+'_='+new Date().getTime();") +
                "var x=new XMLHttpRequest();x.open('GET',u);x.onload=function(){try{OFCDraw(d,JSON.parse(x.responseText));}catch(err){d.innerHTML='';d.appendChild(document.createTextNode(x.responseText));}};x.send();}</script>");
        }
    }
}
