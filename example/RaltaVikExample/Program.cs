// A short example that does the host's part: it creates the plug-in by the class name that
// RaltaVik.GetPlugInType lists and uploads one video through it. It needs Windows, as WPF does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows;

using Days.LrdPlugIn;
using Newtonsoft.Json.Linq;

namespace RaltaVikExample
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: RaltaVikExample <video file> <account email>");
                return 2;
            }
            const string presetId = "1";
            // The account that the host has stored for the preset.
            var account = new JObject { ["email"] = args[1] }.ToString();
            var app = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };

            var names = new List<string>();
            new RaltaVik.RaltaVik().GetPlugInType(ref names);
            var plugIn = (ILrdPlugInInterface)typeof(RaltaVik.RaltaVik).Assembly.CreateInstance(names[0]);
            var uploader = (ILrdPlugInUploader)plugIn;
            var host = (ILrdHostInterface)plugIn;
            ((RaltaVikAPI.LrdYouTube)plugIn).SetUsedServicePreset(presetId);
            Console.WriteLine(plugIn.GetPlugInName() + " " + plugIn.GetPlugInVersionInfo());

            host.GetServiceInformation += name => account;
            host.UpdateParameter += json => Console.WriteLine("parameters: " + json);
            uploader.Upload_Started += name => Console.WriteLine("started: " + name);
            uploader.Upload_ProgressChanged += (ulong sent, ulong total, ref bool cancel) => Console.WriteLine("sent: " + sent + " bytes");
            uploader.Upload_Uploadfinished += link =>
            {
                Console.WriteLine("finished: " + (link == string.Empty ? "no video was made" : link));
                app.Dispatcher.BeginInvoke(new Action(app.Shutdown));
            };

            uploader.Entry(args[1], CultureInfo.CurrentCulture);
            var preset = new JObject { ["ID"] = presetId }.ToString();
            new Window { Title = uploader.GetServiceName(), SizeToContent = SizeToContent.WidthAndHeight, Content = uploader.GetSettingControl(preset) }.ShowDialog();

            uploader.SetUploadFileName(new List<string> { args[0] });
            uploader.SetComment(string.Empty);
            uploader.SetDuration(string.Empty);
            var dialog = new Window { Title = plugIn.GetPlugInName(), SizeToContent = SizeToContent.WidthAndHeight, Content = uploader.GetControl(string.Empty) };
            if (dialog.ShowDialog() != true) return 1;

            Task.Run(() =>
            {
                uploader.Execute();
                // A setup that failed ends without Upload_Uploadfinished.
                app.Dispatcher.BeginInvoke(new Action(app.Shutdown));
            });
            app.Run();
            return 0;
        }
    }
}
