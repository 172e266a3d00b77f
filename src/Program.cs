using System;
using System.IO;
using System.Drawing.Imaging;

class Program {
    static void Main(string[] args) {
        string inputDir = args[0];
        string outputDir = args[1];
        int size = args.Length > 2 ? int.Parse(args[2]) : 32;

        Directory.CreateDirectory(outputDir);

        var svgs = Directory.GetFiles(inputDir, "*.svg");
        int done = 0, skipped = 0;

        foreach (var svgPath in svgs) {
            string name = Path.GetFileNameWithoutExtension(svgPath);
            string outPath = Path.Combine(outputDir, name + ".png");
            try {
                var doc = Svg.SvgDocument.Open(svgPath);
                using var bmp = doc.Draw(size, size);
                bmp.Save(outPath, ImageFormat.Png);
                done++;
            } catch (Exception ex) {
                Console.WriteLine($"SKIP {name}: {ex.Message}");
                skipped++;
            }
        }
        Console.WriteLine($"Done: {done} converted, {skipped} skipped.");
    }
}
