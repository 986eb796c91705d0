/*
 * Fills the about dialog's two labels, when it is built, from the assembly that holds AboutBox:
 * its product attribute and its version number.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Mojisaku
{
    public partial class AboutBox : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AboutBox()
        {
            // This must run first, because it creates the labels whose Text is set below.
            InitializeComponent();

            // 製品名・バージョン表示
            Assembly assembly = typeof(AboutBox).Assembly;
            this.labelProductName.Text =
                ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            this.labelVersion.Text = "バージョン " + assembly.GetName().Version.ToString();
        }
    }
}
