/*
 * Exposes a COM-visible class whose five methods each show a modal message box with fixed text.
 * Callers reach it through any of three interfaces with identical members and dispatch IDs. Every
 * interface method ends in the matching public method, so the dialog shown does not depend on
 * which interface was used. _Class1 is the default COM interface.
 */
using System;

using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace InteropExamples
{
    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM clients see only the
    /// listed interfaces. The fixed ProgId and Guid are how registered clients find the class.
    /// </summary>
    [ProgId("Project1.Class1")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(_Class1))]
    [Guid("C71C7AB0-552A-4D5D-A9FB-AF33830A697E")]
    [ComVisible(true)]
    public class Class1 : _Class1, Class1___v0, Class1___v1
    {
        /// <summary>
        /// MessageBox.Show blocks the calling thread until the user closes the dialog.
        /// </summary>
        public void ShowThree()
        {// # 3
            MessageBox.Show("3 N");
        }

        public void ShowFour()
        {// # 4
            MessageBox.Show("4 N");
        }

        public void ShowFive()
        {
            MessageBox.Show("5 N");
        }

        public void ShowOne()
        {// # 1
            MessageBox.Show("1 N");
        }

        public void ShowTwo()
        {// # 2
            MessageBox.Show("2 N");
        }

        /// <summary>
        /// _Class1 has no explicit ShowFive, so the public ShowFive fills that interface member.
        /// </summary>
        void _Class1.ShowThree()
        {// # 3
            ShowThree();
        }

        void _Class1.ShowFour()
        {// # 4
            ShowFour();
        }

        void _Class1.ShowOne()
        {// # 1
            ShowOne();

        }

        void _Class1.ShowTwo()
        {// # 2
            ShowTwo();
        }

        /// <summary>
        /// These forwarders keep all behaviour in the public methods, so a change there applies
        /// through every interface.
        /// </summary>
        void Class1___v0.ShowOne()
        {// # 1
            ShowOne();
        }

        void Class1___v0.ShowTwo()
        {// # 2
            ShowTwo();
        }

        void Class1___v0.ShowThree()
        {// # 3
            ShowThree();
        }

        void Class1___v0.ShowFour()
        {// # 4
            ShowFour();
        }

        void Class1___v0.ShowFive()
        {
            ShowFive();
        }

        void Class1___v1.ShowOne()
        {// # 1
            ShowOne();
        }

        void Class1___v1.ShowTwo()
        {// # 2
            ShowTwo();
        }

        void Class1___v1.ShowThree()
        {// # 3
            ShowThree();
        }

        void Class1___v1.ShowFour()
        {// # 4
            ShowFour();
        }

        void Class1___v1.ShowFive()
        {
            ShowFive();
        }

    }

    /// <summary>
    /// Member order sets the vtable slots used by early-bound clients, so reordering or inserting
    /// members here, in Class1___v1 or in _Class1 breaks those clients.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("6B86684C-B3DD-4680-BF95-8DEE2C17AF5B")]
    [ComVisible(true)]
    public interface Class1___v0
    {
        /// <summary>
        /// Each DispId matches the same member in the other two interfaces, so a late-bound call by
        /// ID reaches the same method whichever interface is used.
        /// </summary>
        [DispId(0x60030000)]
        void ShowOne();
        [DispId(0x60030001)]
        void ShowTwo();
        [DispId(0x60030002)]
        void ShowThree();
        [DispId(0x60030003)]
        void ShowFour();
        [DispId(0x60030004)]
        void ShowFive();
    }

    [ComVisible(true)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("4A7A3317-BF13-443E-9DB0-2C5EA21F00CA")]
    public interface Class1___v1
    {
        [DispId(0x60030000)]
        void ShowOne();
        [DispId(0x60030001)]
        void ShowTwo();
        [DispId(0x60030002)]
        void ShowThree();
        [DispId(0x60030003)]
        void ShowFour();
        [DispId(0x60030004)]
        void ShowFive();
    }

    /* Class Interface */
    [ComVisible(true)]
    [Guid("9BAFD76D-8E6B-439C-8B6D-37260BFA3317")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface _Class1
    {
        /// <summary>
        /// FDual lets clients call either through the vtable or by these dispatch IDs.
        /// </summary>
        [DispId(0x60030000)]
        void ShowOne();
        [DispId(0x60030001)]
        void ShowTwo();
        [DispId(0x60030002)]
        void ShowThree();
        [DispId(0x60030003)]
        void ShowFour();
        [DispId(0x60030004)]
        void ShowFive();
    }
}
