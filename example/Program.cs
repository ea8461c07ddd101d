// Example: stands in for the ASP.NET host for one request, which ResourceHelper needs
// (HttpContext.Current with a request and a session), and runs both of its jobs.
// Usage: Example.exe [Accept-Language header] [language picked with a language button]
using System;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using ResourceUtilities;

namespace Example
{
    public class Request : SimpleWorkerRequest
    {
        readonly string acceptLanguage;

        public Request(string acceptLanguage) : base("/", Directory.GetCurrentDirectory(), "default.aspx", "", TextWriter.Null)
        {
            this.acceptLanguage = acceptLanguage;
        }

        public override string GetKnownRequestHeader(int index)
        {
            return index == HeaderAcceptLanguage ? acceptLanguage : base.GetKnownRequestHeader(index);
        }

        /// <summary>Sets HttpContext.Current to a request with this Accept-Language (null for none) and a new session.</summary>
        public static HttpContext Start(string acceptLanguage)
        {
            HttpContext context = new HttpContext(new Request(acceptLanguage));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("example",
                new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true,
                HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            return HttpContext.Current = context;
        }

        static void Print(System.Globalization.CultureInfo culture, HttpContext context)
        {
            Console.WriteLine("{0} {1}", culture == null ? "(no culture)" : culture.Name, context.Session["CurrentLanguageText"]);
        }

        static void Main(string[] args)
        {
            HttpContext context = Start(args.Length > 0 ? args[0] : null);
            Print(ResourceHelper.ResolveCulture(), context);
            if (args.Length > 1)
                Print(ResourceHelper.SetLanguage(args[1]), context);
        }
    }
}
