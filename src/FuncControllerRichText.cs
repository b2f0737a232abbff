/*
 * Extension methods for a RichTextBox used as a scrolling log. They cover coloured appends with an
 * optional timestamp, a copy and select-all context menu, redraw suspension, saving and restoring
 * the scroll position, and trimming once the log grows long. CheckLimitLines rebuilds the text
 * through AppendLines, which recolours each kept line from its own text. Everything except
 * ClearText touches the control directly, so it must run on the control's UI thread.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using obvilor;

static public class RichTextBoxExtensions
{
    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
    /// <summary>
    /// Win32 WM_SETREDRAW: wParam 0 stops repainting and 1 allows it again.
    /// </summary>
    private const int WM_SETREDRAW = 11;
    private const int limitLines = 10000;

    public static void AddContextMenu(this RichTextBox richTextBox)
    {
        // A menu that is already attached is left alone, so calling this twice adds nothing.
        if (richTextBox.ContextMenuStrip == null)
        {
            ContextMenuStrip cms = new ContextMenuStrip { ShowImageMargin = false };

            var tsmiCopy = new ToolStripMenuItem("Копировать");
            tsmiCopy.Click += (sender, e)
                => richTextBox.Copy();
            cms.Items.Add(tsmiCopy);
            cms.Items.Add(new ToolStripSeparator());
            var tsmiSelectAll = new ToolStripMenuItem("Выделить все");
            tsmiSelectAll.Click += (sender, e) =>
            {
                richTextBox.SelectAll();
                richTextBox.Focus();
            };
            cms.Items.Add(tsmiSelectAll);

            // States are worked out each time the menu opens: Copy needs a selection, and Select
            // all needs text that is not already fully selected.
            cms.Opening += (sender, e) =>
            {
                tsmiCopy.Enabled = richTextBox.SelectionLength > 0;
                tsmiSelectAll.Enabled = richTextBox.TextLength > 0 && richTextBox.SelectionLength < richTextBox.TextLength;
            };

            richTextBox.ContextMenuStrip = cms;
        }
    }

    public static void SuspendDrawing(this RichTextBox richTextBox)
    {
        // Must be paired with ResumeDrawing, or the control stops repainting.
        SendMessage(richTextBox.Handle, WM_SETREDRAW, (IntPtr)0, IntPtr.Zero);
    }

    public static void ResumeDrawing(this RichTextBox richTextBox)
    {
        SendMessage(richTextBox.Handle, WM_SETREDRAW, (IntPtr)1, IntPtr.Zero);
        // Invalidate forces one repaint, so changes made while suspended appear.
        richTextBox.Invalidate();
    }


    /// <summary>
    /// Функция моментальной отчистки консоли
    /// </summary>
    /// <param name="obj"></param>
    public static void ClearText(this RichTextBox obj)
    {
        // BeginInvoke posts the clear to the UI thread and returns before it happens, so it can be
        // called from any thread once the handle exists.
        obj.BeginInvoke(new MethodInvoker(() =>
        {
            obj.Clear();
        }));
    }

    /// <summary>
    /// Получение информации прокрутки текстбокса
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static ScrollInfo GetScrollInfo(this RichTextBox obj)
    {
        // The bottom-right corner gives the last visible character.
        var idxLastMonitor = obj.GetCharIndexFromPosition(new Point(obj.Width, obj.Height));
        var scrollInfo = new ScrollInfo
        {
            FirstCharIndex = obj.GetCharIndexFromPosition(new Point(0, 0)),
            LastCharIndex = idxLastMonitor,
            ScrolledToEnd = obj.TextLength - 1 == idxLastMonitor,
            Scroll = obj.AutoScrollOffset,
            SelectionIndent = obj.SelectionIndent,
            SelectionStart = obj.SelectionStart
        };
        return scrollInfo;
    }

    /// <summary>
    /// Установка позиции прокрутки текстбокса
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="scrollInfo"></param>
    public static void SetScrollInfo(this RichTextBox obj, ScrollInfo scrollInfo)
    {
        // Jumps to the end when the view was at the end or the box has no focus, so the log
        // follows new text unless a focused user has scrolled back.
        if (scrollInfo.ScrolledToEnd || obj.Focused == false)
        {
            obj.SelectionStart = obj.Text.Length;
            obj.ScrollToCaret();
        }
        else
        {
            // Otherwise the caret goes back to the first character that was visible.
            obj.SelectionStart = scrollInfo.FirstCharIndex;
            obj.SelectionIndent = scrollInfo.SelectionIndent;
            obj.AutoScrollOffset = scrollInfo.Scroll;
        }
    }

    /// <summary>
    /// Добавление строки к содержанию обьекта RichTextBox
    /// </summary>
    /// <param name="obj">Объект RichTextBox</param>
    /// <param name="text">Добавляемый текст</param>
    /// <param name="color">Цвет добавляемого текста</param>
    public static void AppendText(this RichTextBox obj, string text, Color color, DateTime dateTime)
    {
        // Collapsing the selection at the end makes SelectionColor apply only to the appended
        // text.
        obj.SelectionStart = obj.TextLength;
        obj.SelectionLength = 0;

        obj.SelectionColor = color;
        // The prefix is "dd.MM.yyyy HH:mm:ss" plus a space, 20 characters, which AppendLines
        // relies on.
        if (Settings.DevMonitorDateTimeView)
            obj.AppendText($"{dateTime:dd.MM.yyyy HH:mm:ss} {text}");
        else
            obj.AppendText(text);
        obj.SelectionColor = obj.ForeColor;
    }

    private static void AppendLines(this RichTextBox obj, string[] lines)
    {
        obj.Clear();
        var first = true;
        foreach (var sl in lines)
        {
            var segment = sl;
            //не трогай значения сделаны в соответствии с особенностями консоли
            if (sl.Length > 19 && sl[2] == '.' && sl[5] == '.')
            {
                // A timestamped line has dots at 2 and 5, and a length above 19 keeps
                // Substring(20) in range. The colour is therefore looked up from the text after
                // the timestamp, while the full line is still appended.
                segment = sl.Substring(20);
            }

            obj.SelectionStart = obj.TextLength;
            obj.SelectionLength = 0;
            obj.SelectionColor = Settings.GetColor(segment.ToUpper());
            // Line breaks go only between lines, so the rebuilt text has no trailing newline.
            obj.AppendText($"{(first ? "" : "\r\n")}{sl}");
            obj.SelectionColor = obj.ForeColor;
            first = false;
        }
        obj.SelectionStart = obj.Text.Length;
        obj.ScrollToCaret();
    }

    /// <summary>
    /// Переодическая проверка накопления строк
    /// </summary>
    /// <param name="obj"></param>
    public static void CheckLimitLines(this RichTextBox obj)
    {
        if (obj.Lines.Count() < limitLines) return;

        // With 10000 lines, indices 5000–9999 are kept, so 5000 lines remain and the oldest half
        // is dropped.
        var idx = 4999;
        string[] segmentedLines = obj.Lines.Where((x, i)
            => i > idx).ToArray();
        AppendLines(obj, segmentedLines);
    }
}

public class ScrollInfo
{
    public int FirstCharIndex { get; set; }
    public int LastCharIndex { get; set; }
    public bool ScrolledToEnd { get; set; }
    public Point Scroll { get; set; }
    public int SelectionIndent { get; set; }
    public int SelectionStart { get; set; }
};
