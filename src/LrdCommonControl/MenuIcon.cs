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
        public string Text {
            get { return Content as string; }
            set { Content = value; }
        }

        protected override void OnClick() {
            base.OnClick();
            if (IsEnabled && Clicked != null) Clicked(this, new RoutedEventArgs());
        }
    }
}
