using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using POS;
using Xunit;

namespace Tests.Pos
{
    [Collection("POS")]
    public class FormTests
    {
        [Fact]
        public void Probe()
        {
            List<string> seen = new List<string>();
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    seen.Add(f.GetType().FullName + "|" + f.Text + "|" + f.Visible);
                    if (f.GetType().Name == "MessageBoxForm") { f.Close(); }
                }
            };
            t.Start();
            DialogResult r = MessageBox.Show("hello", "cap", MessageBoxButtons.YesNo);
            t.Stop();
            seen.Add("result " + r);
            Form g = new Form();
            bool shown = false;
            g.Shown += (s, e) => shown = true;
            g.Show();
            seen.Add("shown after Show " + shown);
            Application.DoEvents();
            seen.Add("shown after DoEvents " + shown);
            g.Close();
            throw new Exception(string.Join("\n", seen.Distinct()));
        }
    }
}
