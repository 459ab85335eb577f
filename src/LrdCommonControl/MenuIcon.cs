using System.Windows;
using System.Windows.Controls;

namespace Days.LrdCommonControl {
    /// <summary>
    /// ラベル付きのクリックできるボタン
    /// </summary>
    public class MenuIcon : Button {
        /// <summary>
        /// 有効な時にクリックされると発生する
        /// </summary>
        public event RoutedEventHandler Clicked;

        /// <summary>
        /// 表示テキスト
        /// </summary>
        public string Tex {
            get { return Content as string; }
            set { Content = value; }
        }

        /// <summary>
        /// 有効/無効
        /// </summary>
        public bool IsEnable {
            get { return IsEnabled; }
            set { IsEnabled = value; }
        }

        protected override void OnClick() {
            base.OnClick();
            if (IsEnable && Clicked != null) Clicked(this, new RoutedEventArgs());
        }
    }
}
