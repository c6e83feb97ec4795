// Stands in for the network OCR service that OctarinePro's NetBaseEngine (007) calls.
// usage: NetOcr --port N [--paid CODE]
// Listens on 127.0.0.1:N. Every code is unpaid unless the caller (a test) starts it with --paid CODE.
// For the paid code, GET /api/engines lists this machine's tesseract languages as services, and
// POST /api/<language> reads the uploaded multipart field "image" with tesseract and returns its words.
using System.Diagnostics;

var builder = WebApplication.CreateBuilder(args);
string? paid = builder.Configuration["paid"];
var app = builder.Build();

IResult Unpaid() => Results.Json(new { error = "This code is not a paid Pro code." }, statusCode: StatusCodes.Status402PaymentRequired);

(int exit, string output, string error) Tesseract(params string[] arguments)
{
    var start = new ProcessStartInfo("tesseract") { RedirectStandardOutput = true, RedirectStandardError = true };
    foreach (string argument in arguments) start.ArgumentList.Add(argument);
    using var process = Process.Start(start)!;
    var error = process.StandardError.ReadToEndAsync();
    string output = process.StandardOutput.ReadToEnd();
    process.WaitForExit();
    return (process.ExitCode, output, error.Result);
}

app.MapGet("/api/engines", (string? code) =>
{
    if (paid == null || code != paid) return Unpaid();
    // The first line is a heading; "osd" detects orientation and script only, it reads no text.
    var languages = Tesseract("--list-langs").output.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
        .Skip(1).Where(l => l != "osd");
    return Results.Json(languages.Select(l => new { service = l, name = "Tesseract " + l, limit = 0, dataprocessor = Environment.MachineName }));
});

app.MapPost("/api/{service}", async (HttpRequest request, string service, string? code) =>
{
    if (paid == null || code != paid) return Unpaid();
    if (!request.HasFormContentType) return Results.Json(new { error = "No image." }, statusCode: StatusCodes.Status400BadRequest);
    IFormFile? image = (await request.ReadFormAsync()).Files["image"];
    if (image == null) return Results.Json(new { error = "No image." }, statusCode: StatusCodes.Status400BadRequest);

    string file = Path.GetTempFileName();
    try
    {
        using (var saved = File.Create(file)) await image.CopyToAsync(saved);
        var (exit, output, error) = Tesseract(file, "stdout", "-l", service, "tsv");
        if (exit != 0) return Results.Json(new { error = error.Trim() }, statusCode: StatusCodes.Status500InternalServerError);

        // tsv columns: level page_num block_num par_num line_num word_num left top width height conf text; level 5 is a word.
        var words = output.Split('\n').Skip(1).Select(l => l.TrimEnd('\r').Split('\t'))
            .Where(c => c.Length == 12 && c[0] == "5" && c[11].Trim() != "")
            .Select(c => new
            {
                text = c[11],
                left = int.Parse(c[6]),
                top = int.Parse(c[7]),
                right = int.Parse(c[6]) + int.Parse(c[8]),
                bottom = int.Parse(c[7]) + int.Parse(c[9])
            });
        return Results.Json(words.ToList());
    }
    finally
    {
        File.Delete(file);
    }
});

app.Run("http://127.0.0.1:" + builder.Configuration["port"]);
