// Stand-in for the MonthCalendar control library (namespace MonthCalendar: Calendar, DateItem, ...),
// which cannot be had here. Built on System.Windows.Forms.MonthCalendar: clicking a day raises SelectDay,
// moving to another month or year raises MonthChanged or YearChanged, then SelectDay with the new date; added Dates are shown bold (Dates.Clear removes them).
using System;
using System.Drawing;

namespace MonthCalendar
{
    public enum EStyle { Solid, Gradient }
    public enum GradientStyle { LeftRight, TopBottom }

    public class DateItemBackground { public EStyle Style; public Color StartColor, EndColor; public GradientStyle Gradient; }
    public class DateItemBorder { public Color BorderColor; public bool Visible; }

    public class DateItem
    {
        public DateTime Date;
        public DateItemBackground Background = new DateItemBackground();
        public DateItemBorder Border = new DateItemBorder();
        public ContentAlignment DayAlign;
    }

    public class DateItemCollection
    {
        readonly Calendar owner;
        internal DateItemCollection(Calendar owner) { this.owner = owner; }
        /// <summary>
        /// Only the date is used: it is just shown bold, and the item's Background, Border and
        /// DayAlign are ignored, whereas the MonthCalendar library paints them.
        /// </summary>
        public void Add(DateItem item) { owner.AddBoldedDate(item.Date); owner.UpdateBoldedDates(); }
        public void Clear() { owner.RemoveAllBoldedDates(); owner.UpdateBoldedDates(); }
    }

    public class SelectDayEventArgs : EventArgs
    {
        public SelectDayEventArgs(DateTime date) { Date = date; }
        public DateTime Date { get; }
    }
    public class ChangeMonthEventArgs : EventArgs { }
    public class ChangeYearEventArgs : EventArgs { }
    public delegate void SelectDayEventHandler(object sender, SelectDayEventArgs e);
    public delegate void ChangeMonthEventHandler(object sender, ChangeMonthEventArgs e);
    public delegate void ChangeYearEventHandler(object sender, ChangeYearEventArgs e);

    public class Calendar : System.Windows.Forms.MonthCalendar
    {
        DateTime shown = DateTime.Today;

        public Calendar() { MaxSelectionCount = 1; Dates = new DateItemCollection(this); }

        public event SelectDayEventHandler SelectDay;
        public event ChangeMonthEventHandler MonthChanged;
        public event ChangeYearEventHandler YearChanged;

        public DateItemCollection Dates { get; }

        public DateTime SelectedDate
        {
            get { return SelectionStart; }
            set { shown = value; SetDate(value); }
        }

        // Mono's MonthCalendar leaves the day cells blank here: write the day numbers into the cells it hit-tests
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            var cells = new System.Collections.Generic.Dictionary<DateTime, Rectangle>();
            for (int y = 0; y < Height; y += 3)
                for (int x = 0; x < Width; x += 3)
                {
                    HitTestInfo h = HitTest(x, y);
                    if (h.HitArea != HitArea.Date && h.HitArea != HitArea.PrevMonthDate && h.HitArea != HitArea.NextMonthDate) continue;
                    Rectangle r;
                    cells[h.Time.Date] = cells.TryGetValue(h.Time.Date, out r) ? Rectangle.Union(r, new Rectangle(x, y, 1, 1)) : new Rectangle(x, y, 1, 1);
                }
            var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            foreach (var c in cells)
            {
                bool bold = Array.IndexOf(BoldedDates, c.Key) >= 0;
                using (var font = new Font(Font, bold ? FontStyle.Bold : FontStyle.Regular))
                    e.Graphics.DrawString(c.Key.Day.ToString(), font, c.Key.Month == SelectionStart.Month ? Brushes.Black : Brushes.Gray, c.Value, format);
            }
        }

        protected override void OnDateChanged(System.Windows.Forms.DateRangeEventArgs e)
        {
            base.OnDateChanged(e);
            DateTime d = e.Start, before = shown;
            shown = d;
            if (d.Year != before.Year) YearChanged?.Invoke(this, new ChangeYearEventArgs());
            else if (d.Month != before.Month) MonthChanged?.Invoke(this, new ChangeMonthEventArgs());
            else return;
            SelectDay?.Invoke(this, new SelectDayEventArgs(d)); // the callers skip the SelectDay that follows a month or year change
        }

        protected override void OnDateSelected(System.Windows.Forms.DateRangeEventArgs e)
        {
            base.OnDateSelected(e);
            SelectDay?.Invoke(this, new SelectDayEventArgs(e.Start));
        }
    }
}
