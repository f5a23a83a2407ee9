using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace Blank
{
    public partial class MyShellView : UserControl
    {
        CommandProcessor processor = new CommandProcessor();

        public MyShellView()
        {
            InitializeComponent();
        }

        private void InputTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the typed line; the view only forwards it to the CommandProcessor.
            if (e.Key == Key.Enter)
            {
                OutputTextBox.AppendText(processor.Execute(InputTextBox.Text) + Environment.NewLine);
                InputTextBox.Text = String.Empty;
            }
        }
    }
}
