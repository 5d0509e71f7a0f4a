using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace 分形2005.Tests
{
    // Reaches a form's private handlers and controls, as a click and a look at the screen would.
    static class UI
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static void Click(object form, string handler)
        {
            form.GetType().GetMethod(handler, Any).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, Any).GetValue(form);
        }

        // The main window as the start shows it, with its picForm child.
        public static picForm StartPicForm(out regionForm main)
        {
            main = new regionForm();
            main.Show();
            return (picForm)main.MdiChildren[0];
        }

        public static T Child<T>(regionForm main) where T : Form
        {
            foreach (Form f in main.MdiChildren)
            {
                if (f is T)
                {
                    return (T)f;
                }
            }
            return null;
        }

        // A white image of the given size with black shapes drawn by draw, saved as a PNG in a new folder.
        public static string DrawPng(int w, int h, Action<Graphics> draw)
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pcas-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(folder);
            string file = System.IO.Path.Combine(folder, "sample.png");
            using (Bitmap bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    draw(g);
                }
                bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }

        // A bool image from rows of text: '#' is black (false), anything else white (true).
        public static bool[,] Pic(params string[] rows)
        {
            bool[,] pic = new bool[rows[0].Length, rows.Length];
            for (int y = 0; y < rows.Length; y++)
            {
                for (int x = 0; x < rows[0].Length; x++)
                {
                    pic[x, y] = rows[y][x] != '#';
                }
            }
            return pic;
        }

        public static int BlackCount(bool[,] pic)
        {
            int n = 0;
            foreach (bool white in pic)
            {
                if (!white)
                {
                    n++;
                }
            }
            return n;
        }
    }
}
