/*
 * A user control that shows one address's activities in a list filling it, with a bottom strip of
 * back and forward buttons whose clicks are raised again as BackwardActivity and ForwardActivity.
 * Anzeigen refills the list from the company data; it does not touch the buttons, so any paging is
 * left to whoever handles the two events.
 */
using System;
using System.Windows.Forms;
using DAL.Aktivitäten;
using DAL.Firmendaten;
using DAL.Kontakt;

namespace DAL.Kontakt.Forms
{
    /// <summary>
    /// The activities of one address, with two buttons that page the activities module.
    /// </summary>
    public class KontaktAktivitätenControl : UserControl
    {
        public ListBox ListBoxAktivitäten = new ListBox();
        public Button ButtonBackward = new Button();
        public Button ButtonForward = new Button();

        public event EventHandler ForwardActivity;
        public event EventHandler BackwardActivity;

        public KontaktAktivitätenControl()
        {
            ButtonBackward.Text = "<";
            ButtonBackward.Dock = DockStyle.Left;
            // The click is raised again only when there is a subscriber, and the sender becomes
            // this control rather than the button.
            ButtonBackward.Click += delegate(object sender, EventArgs e) { if (BackwardActivity != null) BackwardActivity(this, e); };
            ButtonForward.Text = ">";
            ButtonForward.Dock = DockStyle.Left;
            ButtonForward.Click += delegate(object sender, EventArgs e) { if (ForwardActivity != null) ForwardActivity(this, e); };
            Panel Knoepfe = new Panel();
            Knoepfe.Dock = DockStyle.Bottom;
            Knoepfe.Height = 26;
            // Both buttons dock left; ButtonBackward, added last, is docked first and so sits
            // leftmost, giving "<" before ">".
            Knoepfe.Controls.Add(ButtonForward);
            Knoepfe.Controls.Add(ButtonBackward);
            ListBoxAktivitäten.Dock = DockStyle.Fill;
            // The fill list is added before the bottom panel so that the panel is docked first and
            // the list takes only the space left above it.
            Controls.Add(ListBoxAktivitäten);
            Controls.Add(Knoepfe);
        }

        /// <summary>
        /// Lists the activities of the address.
        /// </summary>
        public void Anzeigen(FirmenDaten fd, KontakteItemView Kontakt)
        {
            // Clearing first makes a second call replace the entries instead of adding to them.
            ListBoxAktivitäten.Items.Clear();
            foreach (AktivitätItemView a in fd.AktivitätenViewList(KontakteItemView.AlleAdressen, Kontakt))
                ListBoxAktivitäten.Items.Add(a);
        }
    }
}
