// Stand-in for the Zalrivan web service (https://zalrivan.com/api/v1/), which can't be had here.
// It answers the four calls that ZalrivanMainWindow makes, in the forms the window reads, and
// does the work for real: the background of an image is every pixel close to the colour of its
// top-left pixel. Run it on loopback only, with its state on the command line:
//   dotnet ZalrivanServer.dll --urls http://127.0.0.1:5080 --key KEY --credits 5,3,2
//       --app-version 1.0.0 --update-type soft
// --credits are the key's subscription, top-up and free counts.
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.PixelFormats;

var app = WebApplication.CreateBuilder(args).Build();
string key = app.Configuration["key"] ?? throw new ArgumentException("--key is required");
int[] credits = (app.Configuration["credits"] ?? "0,0,0").Split(',').Select(int.Parse).ToArray();
string appVersion = app.Configuration["app-version"] ?? "1.0.0";
string updateType = app.Configuration["update-type"] ?? "soft";
string store = Directory.CreateTempSubdirectory("zalrivan-stub").FullName;
const int closeness = 32;

IResult Json(string body, int status = 200) => Results.Text(body, "application/json", statusCode: status);
IResult Error(int status, string error) => Json("{\"error\": \"" + error + "\"}", status);

app.MapPost("/api/v1/api_key_verification", async (HttpRequest req) =>
    (await req.ReadFormAsync())["api_key"] == key
        ? Json("{\"status\": true, \"message\": \"success\"}")
        : Json("{\"status\": false, \"message\": \"invalid api key\"}", 401));

app.MapPost("/api/v1/credit_check", async (HttpRequest req) =>
{
    if ((await req.ReadFormAsync())["api_key"] != key)
    {
        return Error(401, "invalid api key");
    }
    lock (credits)
    {
        return Json("{\"subscription_plan_remain_credit\": " + credits[0] + ", \"pay_as_you_go_plan_remain_credit\": " + credits[1] + ", \"other_remain_credit\": " + credits[2] + "}");
    }
});

app.MapPost("/api/v1/remove_image_background", async (HttpRequest req) =>
{
    var form = await req.ReadFormAsync();
    if (req.Headers["API-KEY"] != key)
    {
        return Error(401, "API-KEY missing or invalid API-KEY");
    }
    if (credits.Sum() == 0)
    {
        return Error(402, "No credits remaining");
    }
    var file = form.Files["source_image_file"];
    string format = form["format"].ToString();
    string colour = form["bg_color_code"].ToString();
    if (file == null || (format != "png" && format != "jpg"))
    {
        return Error(400, "Invalid parameters");
    }
    Image<Rgba32> image;
    try
    {
        image = Image.Load<Rgba32>(file.OpenReadStream());
    }
    catch (Exception e) when (e is UnknownImageFormatException || e is InvalidImageContentException)
    {
        return Error(400, "Unable to process input image file");
    }
    using (image)
    {
        Rgba32 replacement = colour != "" ? Rgba32.ParseHex(colour) : format == "jpg" ? new Rgba32(255, 255, 255) : new Rgba32(0, 0, 0, 0);
        Rgba32 background = image[0, 0];
        for (int y = 0; y < image.Height; y++)
        {
            for (int x = 0; x < image.Width; x++)
            {
                Rgba32 p = image[x, y];
                if (Math.Abs(p.R - background.R) <= closeness && Math.Abs(p.G - background.G) <= closeness && Math.Abs(p.B - background.B) <= closeness)
                {
                    image[x, y] = replacement;
                }
            }
        }
        string name = Path.GetFileNameWithoutExtension(file.FileName) + "_pred." + format;
        string path = Path.Combine(store, name);
        if (format == "png")
        {
            await image.SaveAsPngAsync(path, new PngEncoder { ColorType = PngColorType.RgbWithAlpha });
        }
        else
        {
            await image.SaveAsJpegAsync(path);
        }
        lock (credits)
        {
            credits[Array.FindIndex(credits, c => c > 0)] -= 1;
        }
        return Json("{\"output_image_url\": \"" + req.Scheme + "://" + req.Host + "/results/" + name + "\"}");
    }
});

app.MapGet("/results/{name}", (string name) =>
    File.Exists(Path.Combine(store, name)) ? Results.File(Path.Combine(store, name)) : Results.NotFound());

app.MapPost("/api/v1/get_app_version", async (HttpRequest req) =>
    Json("{\"status\": true, \"message\": \"success\", \"app_type\": \"" + (await req.ReadFormAsync())["app_type"] + "\", \"app_version\": \"" + appVersion + "\", \"update_type\": \"" + updateType + "\"}"));

app.Run();
