/*
 * Serves coursework to students and staff over HTTP by loading a per-coursework plugin assembly
 * from a configured plugin folder and returning its specification, answer sheet or media file.
 * Each request names the coursework by its code and is checked against the plugin folder before
 * any file or assembly is touched. The caller's numeric id comes from a request header or an
 * environment variable, and an "AA" endpoint acts for another id only when the plugin says the
 * caller is an admin. The student endpoints for coursework, answer sheets and media append a line
 * to a shared CSV access log, guarded by a process-wide lock.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Text;
using System.IO;
using System.Web;

using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Configuration;
using Microsoft.AspNetCore.Mvc;

namespace Utilities.Courses
{
    /// <summary>
    /// Routed under the controller name, so every endpoint sits below "Core/"; ASP.NET Core builds
    /// a new instance per request, which is why the log lock is static.
    /// </summary>
    [ApiController]
    [Route("[controller]")]

    public class CoreController: ControllerBase 
    {
        /// <summary>
        /// Root folder that holds one subfolder per coursework code, read from the
        /// Server:PluginFolder setting.
        /// </summary>
        private readonly string PluginFolder;
        /// <summary>
        /// Path.Combine returns the LogFile setting unchanged if it is rooted, so the log sits in
        /// the plugin folder only for a relative name.
        /// </summary>
        private readonly string AccessLogFile;

        /// <summary>
        /// Static, so appends from concurrent requests, each on its own controller instance, never
        /// interleave within this process.
        /// </summary>
        private static readonly object logLocker = new object();

        /// <summary>
        /// Stays 0 when the AcademicSessionCode setting is missing, blank or not an unsigned
        /// integer.
        /// </summary>
        protected readonly uint SessionCode;
        protected readonly IConfiguration configuration;

        public CoreController(IConfiguration configuration)
        {
            this.configuration = configuration;

            // A missing PluginFolder or LogFile setting leaves a null here, and Path.Combine then
            // throws, so the controller cannot be built.
            PluginFolder = configuration.GetSection("Server").GetSection("PluginFolder").Value;
            var logFile = configuration.GetSection("Server").GetSection("LogFile").Value;
            AccessLogFile = Path.Combine(PluginFolder, logFile);

            var sessionCode = configuration.GetSection("Server").GetSection("AcademicSessionCode").Value;
            SessionCode = 0;
            // For example "1234" gives 1234, while "-5" or "abc" fails TryParse and leaves 0.
            if (!string.IsNullOrWhiteSpace(sessionCode) && uint.TryParse(sessionCode, out uint code))
            {
                SessionCode = code;
            }
        }

        [HttpGet("Version")]
        public string Version()
        {
            // Read from the application's base directory on every call; a missing file makes
            // ReadAllText throw.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Version.txt");
            string version = System.IO.File.ReadAllText(path);
            return version;
        }

        [HttpGet("Environment")]
        public ActionResult<string> Environment()
        {
            const String contType = "text/html";
            String response = GetEnvironment();
            return Content(response, contType);
        }

        [HttpGet("PluginFolder")]
        public string GetPluginFolder()
        {
            return PluginFolder;
        }

        [HttpGet("Coursework")]
        public ActionResult<string> GetCoursework(string cid)
        {
            const String contType = "text/html";
            string config = string.Empty;

            Coursework? cw = CreateCourseworkInstance(cid);
            if (cw is not null)
            {
                bool admin = false;
                uint uid = GetUID();
                config = cw.Specification(admin, uid);

                LogAccess("Coursework", cid);
            }

            return Content(config, contType);
        }

        [HttpGet("CourseworkAA")]
        public ActionResult<string> GetCourseworkAsAdmin(string cid, uint id)
        {
            const String contType = "text/html";
            String config = "";
            Coursework? cw = CreateCourseworkInstance(cid);
            if (cw is not null)
            {
                bool admin = false;
                uint uid = GetUID();
                uint caid = uid;

                if (cw.IsAdmin(uid))
                {
                    admin = true;  
                    caid = id;
                }
                config = cw.Specification(admin, caid);
            }
            return Content(config, contType);
        }

        [HttpGet("AnswerSheet")]
        public ActionResult<string> GetAnswerSheet(string cid)
        {
            const String contType = "text/plain";
            String answers = "";
            uint uid = GetUID();

            Coursework? cw = CreateCourseworkInstance(cid);
            if (cw is not null)
            {
                bool admin = false;
                answers = cw.Answers(admin, uid);
                LogAccess("AnswerSheet", cid);
            }

            // The attachment header is added even when no plugin loads, so an unknown cid
            // downloads an empty file named after it.
            string headerInfo = $"attachment; filename={cid}-{uid}.txt";
            Response.Headers.Append("Content-Disposition", headerInfo);

            return Content(answers, contType);
        }

        [HttpGet("AnswerSheetAA")]
        public ActionResult<string> GetAnswerSheetAA(string cid, uint id)
        {
            const String contType = "text/plain";
            String answers = "";
            uint uid = GetUID();
            uint caid = uid;
            Coursework? cw = CreateCourseworkInstance(cid);
            if (cw is not null)
            {
                bool admin = false;
                if (cw.IsAdmin(uid))
                {
                    admin = true;
                    caid = id;
                }
                answers = cw.Answers(admin, caid);
            }

            string headerInfo = $"attachment; filename={cid}-{caid}.txt";
            Response.Headers.Append("Content-Disposition", headerInfo);

            return Content(answers, contType);
        }

        [HttpGet("Media")]
        public ActionResult GetMedia(string cid)
        {
            string contType;
            Stream stream;
            string headerInfo;

            Coursework? cw = CreateCourseworkInstance(cid);
            if (cw is not null)
            {
                uint uid = GetUID();
                string ext = string.Empty;
                // The plugin sets the content type and the file extension used in the download
                // name, e.g. cid "A1", uid 42 and ext "pdf" give "A1-42.pdf".
                stream = cw.Media(uid, out contType, ref ext);
                
                headerInfo = $"attachment; filename={cid}-{uid}.{ext}";
            }
            else
            {
                string? pathToCwDir = PathInPluginFolder(cid);
                if (pathToCwDir is null)
                {
                    return NotFound();
                }
                var cfg = NontextCoursework.GetConfig(pathToCwDir);
                // A config without FileExt, or an extension missing from the mime map, makes the
                // indexer throw here or below.
                string ext = cfg["FileExt"];

                var mimeTypes = NontextCoursework.GetMimeTypes(pathToCwDir);
                contType = mimeTypes[ext];

                // returned file may not be present!
                string mediaPath = Path.ChangeExtension(pathToCwDir, ext);
                if (System.IO.File.Exists(mediaPath))
                {
                    stream = new FileStream(mediaPath, FileMode.Open, FileAccess.Read);
                }
                else
                {
                    stream = new MemoryStream();
                }

                headerInfo = "attachment; filename=" + cid + "." + ext;
            }

            Response.Headers.Append("Content-Disposition", headerInfo);
            LogAccess("Media", cid);
            return new FileStreamResult(stream, contType);
        }

        [HttpGet("MediaAA")]
        public ActionResult GetMediaAA(string cid, uint id)
        {
            string contType = "text/html";
            Stream? stream = null;
            string? fileExt = null;

            Coursework? cw = CreateCourseworkInstance(cid);
            if (cw is not null)
            {
                uint uid = GetUID();
                uint caid = uid;
                if (cw.IsAdmin(uid))
                {
                    caid = id;
                }
                stream = cw.Media(caid, out contType, ref fileExt);

                string headerInfo = $"attachment; filename={cid}-{caid}.{fileExt}";
                Response.Headers.Append("Content-Disposition", headerInfo);
            }

            return new FileStreamResult(stream ?? new MemoryStream(), contType);
        }

        /// cid is the coursework code, which is the name of the plugin file
        private Coursework? CreateCourseworkInstance(string cid)
        {
            Coursework? cw = null;
            string? pathToCwDir = string.IsNullOrEmpty(cid) ? null : PathInPluginFolder(cid);
            if (pathToCwDir is not null)
            {
                string assemblyName = Path.ChangeExtension(pathToCwDir, "dll");
                cw = Coursework.CreateCourseworkInstance(assemblyName, 0);
            }
            return cw;
        }

        /// The path PluginFolder/cid/cid, or null if cid leads out of the plugin folder
        private string? PathInPluginFolder(string cid)
        {
            string folder = Path.TrimEndingDirectorySeparator(Path.GetFullPath(PluginFolder)) + Path.DirectorySeparatorChar;
            string path = Path.GetFullPath(Path.Combine(PluginFolder, cid, cid));
            return path.StartsWith(folder, StringComparison.Ordinal) ? path : null;
        }

        private string GetEnvironment()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<html><head><title>Environment</title></head><body><h1>Environment</h1><pre>");
            // the server's variables may hold secrets: they are shown in development only
            IDictionary environmentVariables = HttpContext.RequestServices.GetRequiredService<IWebHostEnvironment>().IsDevelopment()
                ? System.Environment.GetEnvironmentVariables() : new Hashtable();
            sb.AppendLine(string.Format("environmentVariables.Count = {0}", environmentVariables.Count));
            foreach (DictionaryEntry de in environmentVariables)
            {
                string key = de.Key.ToString();
                sb.AppendFormat("{0}={1}", HttpUtility.HtmlEncode(key), HttpUtility.HtmlEncode(de.Value));
                sb.AppendLine();
            }

            sb.AppendLine("</pre>");
            sb.AppendLine("<pre>");
            foreach (var de in this.Request.Headers)
            {
                sb.Append($"Header {HttpUtility.HtmlEncode(de.Key)}, value {HttpUtility.HtmlEncode(de.Value)}");
                sb.AppendLine();
            }

            sb.AppendLine("</pre>");
            sb.AppendLine("<pre>");
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            sb.AppendFormat("{0} = {1}", "appPath", path);
            sb.AppendLine();

            sb.AppendLine("</pre>");
            sb.AppendLine("<pre>");
            sb.AppendLine();
            sb.AppendLine("</pre>");
            sb.AppendLine("</body></html>");
            return sb.ToString();
        }

        private uint GetUID()
        {
            string header = Request.Headers.ContainsKey("UOAid") ? Request.Headers["UOAid"] : "";
            uint uid = 0;
            if (string.IsNullOrEmpty(header))
            {
                header = System.Environment.GetEnvironmentVariable("UOAid");
            }
            if (!string.IsNullOrEmpty(header))
            {
                // A value that is not an unsigned integer, such as "abc" or "-1", makes uint.Parse
                // throw and fails the request.
                uid = uint.Parse(header);
            }
            return uid;
        }

        private string GetEduRoamId()
        {
            string header = Request.Headers.ContainsKey("remoteuser") ? Request.Headers["remoteuser"] : "";
            if (string.IsNullOrEmpty(header))
            {
                header = System.Environment.GetEnvironmentVariable("remoteuser");
            }
            return header;
        }

        protected string? GetUPI()
        {
            string? upi = null;
            string? id = GetEduRoamId();
            if (!string.IsNullOrWhiteSpace(id))
            {
                var split = id.Split('@');
                if (split.Length > 0)
                {
                    upi = split[0];
                }
            }
            return upi;
        }

        private void LogAccess(string prefix, string cid)
        {
            // RemoteIpAddress can be null for some transports, in which case ToString throws
            // before anything is logged.
            string ip = Request.HttpContext.Connection.RemoteIpAddress.ToString();
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            uint uid = GetUID();
            string record = $"{now},{prefix},{cid},{uid},{ip}\r\n";

            lock (logLocker)
            {
                System.IO.File.AppendAllText(AccessLogFile, record);
            }
        }
    }

    public class CwSvcHost
    {
        public static void Main(string[] args)
        {
            // The content root is the executable's directory, so appsettings and Version.txt are
            // found there whatever the working directory is.
            WebApplicationBuilder builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                Args = args,
                ContentRootPath = AppDomain.CurrentDomain.BaseDirectory
            });

            // Add services to the container.
            builder.Services.AddControllers();
            // Learn more about configuring Swagger/OpenAPI at https://aka.ms/aspnetcore/swashbuckle
            builder.Services.AddEndpointsApiExplorer();
            // Swagger generation and UI are registered and served in every environment, not just
            // development.
            builder.Services.AddSwaggerGen();

            var app = builder.Build();

            // Configure the HTTP request pipeline.
            app.UseSwagger();
            app.UseSwaggerUI();

            // Attribute routes on controllers such as CoreController are only reachable after this
            // mapping; Run then blocks until the host shuts down.
            app.MapControllers();
            app.Run();
        }
    }
}
