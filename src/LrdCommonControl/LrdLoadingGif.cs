using System.Windows;
using System.Windows.Controls;

namespace Days.LrdCommonControl {
    /// <summary>
    /// 処理中を示すインジケータ
    /// </summary>
    public class LrdLoadingGif : ProgressBar {
        public LrdLoadingGif() {
            Width = 160;
            Height = 16;
            Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 表示を開始する
        /// </summary>
        public void Begin() {
            IsIndeterminate = true;
            Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 表示を終了する
        /// </summary>
        public void Finish() {
            IsIndeterminate = false;
            Visibility = Visibility.Hidden;
        }
    }
}
