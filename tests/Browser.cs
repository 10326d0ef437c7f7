using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace FoodOrder.Tests;

/// <summary>
/// Drives the running site as a browser does: GET a page, post its form back with the hidden
/// fields (__VIEWSTATE, __EVENTVALIDATION, ...), the control values and the button's name,
/// keep the session cookie and follow redirects.
/// </summary>
public sealed class Browser : IDisposable
{
    readonly HttpClient client = new(new HttpClientHandler { CookieContainer = new CookieContainer() })
    {
        BaseAddress = new Uri("http://127.0.0.1:8080/"),
    };

    /// <summary>Where the last request ended, after redirects.</summary>
    public Uri Url { get; private set; }
    public string Html { get; private set; } = "";

    public async Task<string> Get(string path) => await Read(await client.GetAsync(path));

    public async Task<byte[]> GetBytes(string path) => await client.GetByteArrayAsync(path);

    /// <summary>Posts the form with the controls given by their IDs, clicking the button named.</summary>
    public async Task<string> Post(string button, params (string Id, string Value)[] values)
    {
        var fields = Fields(button, values).Select(f => new KeyValuePair<string, string>(f.Name, f.Value));
        return await Read(await client.PostAsync(Action(), new FormUrlEncodedContent(fields)));
    }

    /// <summary>Posts the form as multipart, with a file for the FileUpload control given.</summary>
    public async Task<string> PostFile(string button, string fileId, string fileName, byte[] file,
        params (string Id, string Value)[] values)
    {
        var content = new MultipartFormDataContent();
        foreach (var (name, value) in Fields(button, values))
        {
            content.Add(new StringContent(value), name);
        }
        content.Add(new ByteArrayContent(file), FullName(fileId), fileName);
        return await Read(await client.PostAsync(Action(), content));
    }

    /// <summary>The name a control's ID has on the page (content pages prefix it).</summary>
    public string FullName(string id)
    {
        var match = Regex.Match(Html, $"name=\"((?:[^\"]*\\$)?{Regex.Escape(id)})\"");
        Assert.True(match.Success, $"no control {id} on {Url}");
        return match.Groups[1].Value;
    }

    IEnumerable<(string Name, string Value)> Fields(string button, (string Id, string Value)[] values)
    {
        foreach (Match input in Regex.Matches(Html, "<input[^>]*type=\"hidden\"[^>]*>"))
        {
            yield return (Attribute(input.Value, "name"), Attribute(input.Value, "value"));
        }
        foreach (var (id, value) in values)
        {
            yield return (FullName(id), value);
        }
        var buttonName = button.Contains('$') ? button : FullName(button);
        var submit = Regex.Match(Html, $"<input[^>]*name=\"{Regex.Escape(buttonName)}\"[^>]*>");
        yield return (buttonName, Attribute(submit.Value, "value"));
    }

    Uri Action() => new(Url, WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value));

    static string Attribute(string tag, string name) =>
        WebUtility.HtmlDecode(Regex.Match(tag, $"\\s{name}=\"([^\"]*)\"").Groups[1].Value);

    async Task<string> Read(HttpResponseMessage response)
    {
        Url = response.RequestMessage!.RequestUri!;
        Html = await response.Content.ReadAsStringAsync();
        Assert.True(response.IsSuccessStatusCode, $"{(int)response.StatusCode} at {Url}: {Html}");
        return Html;
    }

    public void Dispose() => client.Dispose();
}
