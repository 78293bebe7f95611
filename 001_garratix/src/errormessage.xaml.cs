/*
 * A small window that shows the single error text passed to its constructor and closes on OK;
 * MainWindow subscribes to its Closing event to re-enable input.
 */
using System.Windows;

namespace garratix
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Interaction logic for ErrorMessage.xaml
    /// </summary>
    [SuppressMessage("ReSharper", "ArrangeTypeMemberModifiers")]
    [SuppressMessage("ReSharper", "RedundantNameQualifier")]
    [SuppressMessage("ReSharper", "RedundantExtendsListEntry")]
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public partial class ErrorMessage : System.Windows.Window
    {
        public ErrorMessage(string errorMessage)
        {
            this.InitializeComponent();
            this.setText(errorMessage);
        }

        private void setText(string errorMessage)
        {
            this.txtErrorDescription.Text = errorMessage;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Closing here raises the Closing event that MainWindow listens to.
            this.Close();
        }
    }
}
