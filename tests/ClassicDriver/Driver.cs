using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

// Starts SelvoRia.exe as its user does (its own Main, with SelvoRia.exe.config, in an AppDomain of
// its own) and works Form1 through its controls, one step per argument, each once the window is idle
// (servers loaded, button enabled): show | focus | user=<text> | pass=<text> | server=<name> | pptp |
// ipsec | click. Prints "show: ..." lines and "box: <caption>: <text>" for each message box it closes;
// closes the window after the last step.
static class Driver
{
    static void Main(string[] args)
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        var domain = AppDomain.CreateDomain("SelvoRia", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = Path.Combine(dir, "SelvoRia.exe.config") });
        domain.SetData("steps", args);
        domain.DoCallBack(Run);
    }

    static void Run()
    {
        var steps = new Queue<string>((string[])AppDomain.CurrentDomain.GetData("steps"));
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) => Tick(steps);
        timer.Start();
        AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SelvoRia.exe"));
    }

    static void Tick(Queue<string> steps)
    {
        var forms = Application.OpenForms.Cast<Form>().ToList();
        var form = forms.FirstOrDefault(f => f.Name == "Form1");
        foreach (var box in forms.Where(f => f != form))
        {
            var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box);
            Console.WriteLine($"box: {box.Text}: {text}");
            box.Close();
        }
        if (form == null || !form.Controls["ComboBox1"].Enabled || !form.Controls["Button1"].Enabled)
            return;
        if (steps.Count == 0)
        {
            form.Close();
            return;
        }
        var step = steps.Dequeue().Split(new[] { '=' }, 2);
        var user = (TextBox)form.Controls["TextBox1"];
        var pass = (TextBox)form.Controls["TextBox2"];
        var servers = (ComboBox)form.Controls["ComboBox1"];
        switch (step[0])
        {
            case "show":
                Console.WriteLine($"show: {user.Text}|{pass.Text}|masked={pass.UseSystemPasswordChar}|{servers.Text} of {string.Join(",", servers.Items.Cast<string>())}|{form.Controls["Button1"].Text}");
                break;
            case "focus": user.Focus(); break;
            case "user": user.Text = step[1]; break;
            case "pass": pass.Text = step[1]; break;
            case "server": servers.SelectedItem = step[1]; break;
            case "pptp": ((RadioButton)form.Controls["RadioButton1"]).Checked = true; break;
            case "ipsec": ((RadioButton)form.Controls["RadioButton2"]).Checked = true; break;
            case "click": ((Button)form.Controls["Button1"]).PerformClick(); break;
        }
    }
}
