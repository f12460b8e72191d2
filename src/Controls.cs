/*
 * Defines a label and a text box that both set a 9-point Meiryo UI font in their constructors. The
 * text box can also act as a required field. After Initialize(true), it turns red whenever
 * Text.Null() is true for its text. Entering the box clears the red, and leaving it runs the check
 * again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static CommonClass.ExtensionsString;

namespace IpCalc
{
    internal class LabelCustom : Label
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LabelCustom()
        {
            Font = new Font("Meiryo UI", 9);
        }
    }

    /// <summary>
    /// TextBoxのカスタムコントロール
    /// </summary>
    public class TextBoxCustom : TextBox
    {
        /// <summary>
        /// 必須項目のフラグ
        /// </summary>
        bool isNotNull;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TextBoxCustom()
        {
            Font = new Font("Meiryo UI", 9);
        }

        /// <summary>
        /// Passing false attaches nothing and leaves the colour as it is. Each call with true
        /// checks once and subscribes the handlers again.
        /// </summary>
        public void Initialize(bool isNotNull)
        {
            this.isNotNull = isNotNull;

            if (this.isNotNull)
            {
                CheckText();

                Leave += new EventHandler(TextBoxCustom_Leave);
                Enter += new EventHandler(TextBoxCustom_Enter);
            }
        }

        /// <summary>
        /// Entering always shows white, so the red mark comes back only when the user leaves the
        /// box empty.
        /// </summary>
        private void TextBoxCustom_Enter(object sender, EventArgs e)
        {
            BackColor = Color.White;
        }

        private void TextBoxCustom_Leave(object sender, EventArgs e)
        {
            CheckText();
        }

        private void CheckText()
        {
            if (Text.Null())
            {
                BackColor = Color.Red;
            }
            else
            {
                BackColor = Color.White;
            }
        }
    }
}
