// Stand-in for the bought Teslab Outlookbar control, which is not to be had here. It holds only
// what GalleLin calls: a button per band and the current band's child control below it.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Teslab.Outlookbar
{
    /// <summary>
    /// Navigation bar: one button per band; the current band's child fills the space below its
    /// button. Picking a band, by a click or by SetCurrentBand, raises BandChanged.
    /// </summary>
    public class OutlookBar : UserControl
    {
        private const int ButtonHeight = 24;
        private readonly Panel _Inhalt = new Panel();
        private int _CurrentBand = 0;

        public readonly ObservableCollection<OutlookBarBand> Bands = new ObservableCollection<OutlookBarBand>();

        /// <summary>
        /// Raised when a band is picked.
        /// </summary>
        public event EventHandler BandChanged;

        public OutlookBar()
        {
            Bands.CollectionChanged += delegate { _CurrentBand = 0; Neuaufbau(); };
        }

        public int CurrentBand
        {
            get { return _CurrentBand; }
        }

        public int GetCurrentBand()
        {
            return _CurrentBand;
        }

        public void SetCurrentBand(int index)
        {
            _CurrentBand = index;
            Neuaufbau();
            if (BandChanged != null) BandChanged(this, EventArgs.Empty);
        }

        private void Neuaufbau()
        {
            SuspendLayout();
            Controls.Clear();
            _Inhalt.Controls.Clear();
            for (int i = 0; i < Bands.Count; i++)
            {
                int index = i;
                Button b = new Button();
                b.Text = Bands[i].Name;
                b.Click += delegate { SetCurrentBand(index); };
                Controls.Add(b);
            }
            if (_CurrentBand < Bands.Count) _Inhalt.Controls.Add(Bands[_CurrentBand].ChildControl);
            Controls.Add(_Inhalt);
            ResumeLayout(false);
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            int y = 0;
            int inhalt = Math.Max(0, Height - Bands.Count * ButtonHeight);
            for (int i = 0; i < Bands.Count && i < Controls.Count - 1; i++)
            {
                Controls[i].SetBounds(0, y, Width, ButtonHeight);
                y += ButtonHeight;
                if (i == _CurrentBand)
                {
                    _Inhalt.SetBounds(0, y, Width, inhalt);
                    y += inhalt;
                }
            }
            base.OnLayout(e);
        }
    }
}
