/*
 * Runs the CwSvcHost service as a separate dotnet process on a free loopback port and checks its
 * HTTP endpoints. The fixture compiles a small coursework plug-in and lays out a plug-in folder
 * with it and with fixed-file courseworks, plus copies one level above that folder, so requests
 * with ../ in the course id can be shown not to reach them. Each request carries the caller's id
 * in the UOAid header, and xUnit shares one fixture, so one running service, across the class.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Utilities.Courses;
using Xunit;

namespace Tests;

/// <summary>
/// The CwSvcHost service, started as its user starts it, on a loopback port with a plug-in folder of its own.
/// Beside that folder lie a copy of the plug-in and of the notes files, which the service must not serve.
/// </summary>
public sealed class ServiceFixture : IDisposable
{
    /// <summary>
    /// StaffCoursework is abstract, so CreateCourseworkInstance skips it and Sorting is the one
    /// non-abstract subclass; uid 1 is the only admin.
    /// </summary>
    private const string PluginSource = """
        using System.IO;
        using System.Text;
        using Utilities.Courses;

        public abstract class StaffCoursework : Coursework
        {
            public override bool IsAdmin(uint uid) => uid == 1;
        }

        public class Sorting : StaffCoursework
        {
            public override string Specification(bool admin, uint uid) => (admin ? "admin view of " : "coursework of ") + uid;

            public override string Answers(bool admin, uint uid) => "answers of " + uid;

            public override Stream Media(uint uid, out string contType, ref string? ext)
            {
                contType = "text/csv";
                ext = "csv";
                return new MemoryStream(Encoding.UTF8.GetBytes("uid," + uid));
            }
        }
        """;

    private readonly Process service;

    public string PluginFolder { get; } = Directory.CreateTempSubdirectory().CreateSubdirectory("plugins").FullName;

    public HttpClient Client { get; }

    public ServiceFixture()
    {
        string dll = CompilerAssistant.AssemblyFileFromSource(CompileAndLoadTests.WriteSource(PluginSource), [], []);
        Directory.CreateDirectory(Path.Combine(PluginFolder, "cw"));
        File.Copy(dll, Path.Combine(PluginFolder, "cw", "cw.dll"));
        string outside = Path.GetDirectoryName(PluginFolder)!;
        File.Copy(dll, Path.Combine(outside, "cw.dll"));
        // Three fixed-file courseworks: notes with its PDF, gone whose gone.pdf is never written,
        // and a notes copy outside the plug-in folder whose content differs so serving it would
        // show.
        foreach (var (dir, cid) in new[] { (Path.Combine(PluginFolder, "notes"), "notes"), (Path.Combine(PluginFolder, "gone"), "gone"), (outside, "notes") })
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, cid + ".json"), """{"FileExt": "pdf"}""");
            File.WriteAllText(Path.Combine(dir, "mimetypes.json"), """{"pdf": "application/pdf", "txt": "text/plain"}""");
        }
        File.WriteAllText(Path.Combine(PluginFolder, "notes", "notes.pdf"), "%PDF notes");
        File.WriteAllText(Path.Combine(outside, "notes.pdf"), "%PDF outside");

        // Binding to port 0 lets the OS pick a free port, which is released again so the service
        // can take it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();

        var start = new ProcessStartInfo("dotnet") { RedirectStandardOutput = true };
        start.Environment["ASPNETCORE_ENVIRONMENT"] = "Production";
        foreach (var arg in new[] { Path.Combine(AppContext.BaseDirectory, "CwSvcHost.dll"), "--urls", $"http://127.0.0.1:{port}", $"--Server:PluginFolder={PluginFolder}" })
        {
            start.ArgumentList.Add(arg);
        }
        service = Process.Start(start)!;
        // Reading the redirected output asynchronously keeps the pipe drained, so the service does
        // not block on a full output buffer.
        service.BeginOutputReadLine();

        Client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{port}/Core/") };
        // Polls the Version endpoint up to 120 times at 500 ms, about a minute; the constructor
        // does not throw if the service never answers.
        for (int i = 0; i < 120 && !IsUp(); i++)
        {
            Thread.Sleep(500);
        }
    }

    private bool IsUp()
    {
        try
        {
            return Client.GetAsync("Version").Result.IsSuccessStatusCode;
        }
        catch (AggregateException)
        {
            return false;
        }
    }

    public void Dispose()
    {
        service.Kill();
        service.WaitForExit();
    }
}

public class CwSvcHostTests : IClassFixture<ServiceFixture>
{
    private readonly ServiceFixture service;

    public CwSvcHostTests(ServiceFixture service)
    {
        this.service = service;
    }

    private HttpResponseMessage Get(string path, uint uid)
    {
        var request = new HttpRequestMessage(HttpMethod.Get, path);
        request.Headers.Add("UOAid", uid.ToString());
        return service.Client.Send(request);
    }

    private static string Body(HttpResponseMessage response) => response.Content.ReadAsStringAsync().Result;

    [Fact]
    public void VersionIsTheVersionFile()
    {
        Assert.Equal("1.0.0", Body(Get("Version", 0)).Trim());
    }

    [Fact]
    public void CourseworkIsTheStudentsAndIsLogged()
    {
        Assert.Equal("coursework of 42", Body(Get("Coursework?cid=cw", 42)));
        // The access log in the plug-in folder gets a comma-separated line holding the action,
        // course id, user id and client address.
        Assert.Contains(",Coursework,cw,42,127.0.0.1", File.ReadAllText(Path.Combine(service.PluginFolder, "access.log")));
    }

    [Fact]
    public void CourseworkAAShowsAnAdminTheStudentsAndAnyoneElseTheirOwn()
    {
        Assert.Equal("admin view of 42", Body(Get("CourseworkAA?cid=cw&id=42", 1)));
        // A non-admin asking for id 42 gets their own coursework (uid 7), not the requested one.
        Assert.Equal("coursework of 7", Body(Get("CourseworkAA?cid=cw&id=42", 7)));
    }

    [Fact]
    public void AnswerSheetIsATextDownload()
    {
        var response = Get("AnswerSheet?cid=cw", 42);
        Assert.Equal("answers of 42", Body(response));
        Assert.Equal("text/plain", response.Content.Headers.ContentType!.MediaType);
        // The download name is built as cid-uid.txt.
        Assert.Equal("cw-42.txt", response.Content.Headers.ContentDisposition!.FileName);

        response = Get("AnswerSheetAA?cid=cw&id=42", 1);
        Assert.Equal("answers of 42", Body(response));
        Assert.Equal("cw-42.txt", response.Content.Headers.ContentDisposition!.FileName);
    }

    [Fact]
    public void MediaComesFromThePlugin()
    {
        var response = Get("Media?cid=cw", 42);
        Assert.Equal("uid,42", Body(response));
        Assert.Equal("text/csv", response.Content.Headers.ContentType!.MediaType);
        // The extension csv set by the plug-in's Media ends up in the download name cw-42.csv.
        Assert.Equal("cw-42.csv", response.Content.Headers.ContentDisposition!.FileName);
    }

    [Fact]
    public void MediaOfANontextCourseworkIsItsFile()
    {
        var response = Get("Media?cid=notes", 42);
        Assert.Equal("%PDF notes", Body(response));
        // The content type comes from mimetypes.json via the FileExt pdf in notes.json, and the
        // file keeps its own name.
        Assert.Equal("application/pdf", response.Content.Headers.ContentType!.MediaType);
        Assert.Equal("notes.pdf", response.Content.Headers.ContentDisposition!.FileName);
    }

    [Fact]
    public void MediaOfANontextCourseworkWithoutItsFileIsEmpty()
    {
        var response = Get("Media?cid=gone", 42);
        // A missing file still answers 200 with an empty body rather than an error status.
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Equal("", Body(response));
    }

    [Fact]
    public void MediaAAGivesAnAdminTheStudentsMediaAndNothingForAMissingCoursework()
    {
        Assert.Equal("uid,42", Body(Get("MediaAA?cid=cw&id=42", 1)));
        var response = Get("MediaAA?cid=none&id=42", 1);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Equal("", Body(response));
    }

    [Fact]
    public void ACidOutOfThePluginFolderIsNotServed()
    {
        // Both copies one level up exist, yet ../cw returns an empty body and ../notes a 404, so
        // neither is served.
        Assert.Equal("", Body(Get("Coursework?cid=../cw", 42)));
        Assert.Equal(HttpStatusCode.NotFound, Get("Media?cid=../notes", 42).StatusCode);
    }

    [Fact]
    public void EnvironmentShowsNoServerVariablesAndEncodesTheHeaders()
    {
        var request = new HttpRequestMessage(HttpMethod.Get, "Environment");
        request.Headers.Add("X-Note", "<b>hi</b>");
        string body = Body(service.Client.Send(request));
        Assert.Contains("environmentVariables.Count = 0", body);
        // The header value is HTML-encoded before it is echoed.
        Assert.Contains("Header X-Note, value &lt;b&gt;hi&lt;/b&gt;", body);
    }
}
