using System;

using Microsoft.VisualBasic;

namespace InteropExamples
{
    /// <summary>
    /// Does a COM caller's part: obtains Class1 by its ProgId, as a scripting caller does, and
    /// calls the five through the default interface _Class1. Each box waits for OK.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            var class1 = (_Class1)Interaction.CreateObject("Project1.Class1");
            class1.ShowOne();
            class1.ShowTwo();
            class1.ShowThree();
            class1.ShowFour();
            class1.ShowFive();
        }
    }
}
