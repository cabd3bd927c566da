using System;

using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Xunit;

namespace InteropExamples
{
    public class Class1Tests
    {
        static readonly string[] Names = { "ShowOne", "ShowTwo", "ShowThree", "ShowFour", "ShowFive" };

        /// <summary>
        /// Binds by ProgId as a scripting caller does, then calls the five through the given type.
        /// </summary>
        [Theory]
        [InlineData(typeof(Class1))]
        [InlineData(typeof(_Class1))]
        [InlineData(typeof(Class1___v0))]
        [InlineData(typeof(Class1___v1))]
        public void EachShowShowsItsOwnNumber(Type caller)
        {
            object class1 = Interaction.CreateObject("Project1.Class1");
            for (int i = 0; i < Names.Length; i++)
                Assert.Equal((i + 1) + " N", Shown(() => caller.GetMethod(Names[i]).Invoke(class1, null)));
        }

        [Fact]
        public void DispIdsAgreeAcrossInterfaces()
        {
            foreach (string name in Names)
            {
                int dispId = typeof(_Class1).GetMethod(name).GetCustomAttribute<DispIdAttribute>().Value;
                Assert.Equal(dispId, typeof(Class1___v0).GetMethod(name).GetCustomAttribute<DispIdAttribute>().Value);
                Assert.Equal(dispId, typeof(Class1___v1).GetMethod(name).GetCustomAttribute<DispIdAttribute>().Value);
            }
        }

        /// <summary>
        /// Returns the text of the message box that show opens, closing it from a timer that ticks
        /// inside the box's modal loop; null when no box opens.
        /// </summary>
        static string Shown(Action show)
        {
            string text = null;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms)
                    {
                        text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.Close();
                        return;
                    }
                };
                timer.Start();
                show();
            }
            return text;
        }
    }
}
