/*
 * Provides a WPF licensing prompt control whose submit, buy, skip and help buttons and license-key
 * text box are created in code, with button clicks raising the Submitted, Bought and Skipped
 * events to the host. Callers pick a license state through the SetTo methods. Each one applies a
 * status on the UI thread through SetStatus and then arms a Windows Forms timer through DelaySkip.
 * When the timer ticks, the control either ends the process or raises Skipped, depending on the
 * lmStatus string. Status text and related values live in dependency properties registered on the
 * class.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Lanrera.Controls.Licensing
{
    public class LMCtrl : UserControl
    {
        private Image imgFiligree;
        private PngBitmapDecoder bmpBase;
        private PngBitmapDecoder bmpIcon;
        private PngBitmapDecoder bmpLockOpen;
        private PngBitmapDecoder bmpLockClosed;
        /// <summary>
        /// These public buttons are created by InitializeButton during construction, so they are
        /// null only before the constructor has run.
        /// </summary>
        public Button bSubmit;
        public Button bBuy;
        public Button bSkip;
        public Button bHelp;
        /// <summary>
        /// DelaySkip creates this timer on its first call and reuses it on later calls, so one
        /// countdown exists per control.
        /// </summary>
        private System.Windows.Forms.Timer skipTimer;
        private TextBlock tbStatus;
        private TextBlock tbDetail;
        private TextBox tbLicenseKey;
        private Button bEmail;
        private int tabIndex;

        #region Events and Handlers

        public event SubmitEventHandler Submitted;
        /// <summary>
        /// bSubmit_Click raises this with the key upper-cased, a null email and isEmailChange
        /// false.
        /// </summary>
        public delegate void SubmitEventHandler(string licenseKey, string email, bool isEmailChange);

        public event BuyEventHandler Bought;
        public delegate void BuyEventHandler();

        /// <summary>
        /// Raised by the skip button's click and by the timer tick when the status is not
        /// "expired".
        /// </summary>
        public event SkipEventHandler Skipped;
        public delegate void SkipEventHandler();
        
        #endregion

        /// <summary>
        /// Dispatcher.Invoke runs the body synchronously on the control's UI thread, so callers on
        /// other threads block until it finishes. Only unregisteredTrial changes button state, by
        /// disabling submit. Other states leave bSubmit as it was, so a button disabled earlier
        /// stays disabled.
        /// </summary>
        public void SetStatus(LMStatus status)
        {
            Dispatcher.Invoke(() =>
            {
                InitializeButtonImages();
                switch (status)
                {
                    case LMStatus.unregisteredTrial:
                        bSubmit.IsEnabled = false;
                        break;
                }
            });
        }

        /// <summary>
        /// InitializeButton runs first so the buttons exist before any status is applied, because
        /// SetStatus touches bSubmit for the unregistered-trial case.
        /// </summary>
        public LMCtrl()
        {
            InitializeButton();

            PopulateStudentsMajors();
            SetStatus(LMStatus.subscription);
        }

        private void CreateButtons()
        {
            bBuy = new Button();
            bSkip = new Button();
            bHelp = new Button();

            DockPanel.SetDock(bBuy, Dock.Right);
        }

        private void HideBuyButton()
        {
        }

        /// <summary>
        /// Stopping the timer and removing the handler before adding it back keeps exactly one Tick
        /// subscription, however often this is called. Each call restarts the countdown from zero.
        /// </summary>
        public void DelaySkip()
        {
            if (skipTimer == null)
            {
                skipTimer = new System.Windows.Forms.Timer();
            }

            // The test reads the lmStatus string property with a case-sensitive match, not the
            // LMStatus value passed to SetStatus. A null lmStatus, the default, takes the
            // 30-second path.
            if (lmStatus == "expired")
            {
                skipTimer.Interval = 10;
            }
            else
            {
                // 30*1000 milliseconds gives a 30-second wait before the tick.
                skipTimer.Interval = 30*1000;
            }

            skipTimer.Stop();
            skipTimer.Tick -= skipTimer_Tick;
            skipTimer.Tick += skipTimer_Tick;
            skipTimer.Start();
        }

        /// <summary>
        /// Stopping first makes each DelaySkip arm exactly one tick. The decision then runs on the
        /// dispatcher. With lmStatus "expired", Environment.Exit(0) ends the process with exit code
        /// 0 and no Skipped event; otherwise Skipped is raised if anyone subscribed.
        /// </summary>
        private void skipTimer_Tick(object sender, EventArgs e)
        {
            if (skipTimer != null)
            {
                skipTimer.Stop();
            }

            Dispatcher.Invoke(() =>
            {
                if (this.lmSkipEnabled)
                {
                    if (lmStatus == "expired")
                    {
                        Environment.Exit(0);
                    }
                    else
                    {
                        Skipped?.Invoke();
                    }
                }
            });
        }

        private string GetAccentColor()
        {
            string rlt = "#4aa84a";
            switch(true)
            {
                case false: 
                
                case true:
                default:
                    rlt = "#4aa84a";
                    break;
            }
            return rlt;
        }

        private void InitializeButtonImages()
        {
        }

        #region Button Images

        /// <summary>
        /// Creates the buttons and the license-key text box and attaches each button's Click
        /// handler. This must happen before bSubmit_Click can read tbLicenseKey.Text.
        /// </summary>
        private void InitializeButton()
        {
            bSubmit = new Button();
            bBuy = new Button();
            bSkip = new Button();
            bHelp = new Button();
            tbLicenseKey = new TextBox();

            bSubmit.Click += new RoutedEventHandler(bSubmit_Click);
            bBuy.Click += new RoutedEventHandler(bBuy_Click);
            bSkip.Click += new RoutedEventHandler(bSkip_Click);
            bHelp.Click += new RoutedEventHandler(bHelp_Click);
        }

        #endregion

        private void PopulateStudentsMajors()
        {
        }

        public bool lmSkipEnabled
        {
            get
            {
                return true;
            }
            set
            {
                
            }
        }

        /// <summary>
        /// DelaySkip and skipTimer_Tick read this value. SetToSubscription and SetToPerpetual write
        /// the edition name into it.
        /// </summary>
        public string lmStatus
        {
            get
            {
                return (string)GetValue(lmStatusProperty);
            }
            set
            {
                SetValue(lmStatusProperty, value);
            }
        }

        public string lmStatusUri
        {
            get
            {
                return (string)GetValue(lmStatusUriProperty);
            }
            set
            {
                SetValue(lmStatusUriProperty, value);
            }
        }

        public string lmStatusUriLabel
        {
            get
            {
                return (string)GetValue(lmStatusUriLabelProperty);
            }
            set
            {
                SetValue(lmStatusUriLabelProperty, value);
            }
        }

        public string lmStatus2
        {
            get
            {
                return (string)GetValue(lmStatus2Property);
            }
            set
            {
                SetValue(lmStatus2Property, value);
            }
        }

        public string lmSkipLabel
        {
            get
            {
                return (string)GetValue(lmSkipLabelProperty);
            }
            set
            {
                SetValue(lmSkipLabelProperty, value);
            }
        }

        public string lmBanner
        {
            get
            {
                return (string)GetValue(lmBannerProperty);
            }
            set
            {
                SetValue(lmBannerProperty, value);
            }
        }

        public string lmLicenseKey
        {
            get
            {
                return (string)GetValue(lmLicenseKeyProperty);
            }
            set
            {
                SetValue(lmLicenseKeyProperty, value);
            }
        }

        public bool lmSubmitEnabled
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public Cursor lmCursor
        {
            get
            {
                return (Cursor)GetValue(lmCursorProperty);
            }
            set
            {
                SetValue(lmCursorProperty, value);
            }
        }

        #region Dependency Properties
        /// <summary>
        /// Each registration backs the wrapper property of the matching name through
        /// GetValue/SetValue, so a wrapper and its field must stay paired. No metadata is given, so
        /// defaults are null for string and Cursor properties and false for bool ones.
        /// </summary>
        public static readonly DependencyProperty lmSkipEnabledProperty = DependencyProperty.Register(
            "HkIOAW5slhXnbaJ3SFYN", typeof(bool), typeof(LMCtrl));

        public static readonly DependencyProperty lmStatusProperty = DependencyProperty.Register(
            "LLFnB0f9uN9Tn99ENoeB", typeof(string), typeof(LMCtrl));
        public static readonly DependencyProperty lmStatusUriProperty = DependencyProperty.Register(
            "0bv8gnM1pTXE8uHD3HTs", typeof(string), typeof(LMCtrl));
        public static readonly DependencyProperty lmStatusUriLabelProperty = DependencyProperty.Register(
            "EWcEgPJTLlzvy3sZGS8s", typeof(string), typeof(LMCtrl));
        public static readonly DependencyProperty lmStatus2Property = DependencyProperty.Register(
            "YP17KbiiVCrrE3WUcPKA", typeof(string), typeof(LMCtrl));
        public static readonly DependencyProperty lmSkipLabelProperty = DependencyProperty.Register(
            "9VU2H9wI5eEEedkSQHPe", typeof(string), typeof(LMCtrl));
        public static readonly DependencyProperty lmBannerProperty = DependencyProperty.Register(
            "o29ypXaP5QzYelFkDaWd", typeof(string), typeof(LMCtrl));
        public static readonly DependencyProperty lmLicenseKeyProperty = DependencyProperty.Register(
            "m3fyHdinytpVz4nnRCsD", typeof(string), typeof(LMCtrl));
        public static readonly DependencyProperty lmSubmitEnabledProperty = DependencyProperty.Register(
            "iR9i7sxeYDkd8DipNexD", typeof(bool), typeof(LMCtrl));
        public static readonly DependencyProperty lmCursorProperty = DependencyProperty.Register(
            "Z98x55U8Vmg91diPbUvO", typeof(Cursor), typeof(LMCtrl));
        #endregion

        private void tbLicenseKey_TextChanged(object a, TextChangedEventArgs b)
        {

        }

        private void tbLicenseKey_KeyDown(object sender, KeyEventArgs e)
        {
        }

        public void SetEmailAdded()
        {
        }

        /// <summary>
        /// Disabling submit before raising the event blocks a second submission from repeated
        /// clicks. Nothing in SetStatus turns it back on. ToUpper uses the current culture, so
        /// "ab12-cd" is sent as "AB12-CD".
        /// </summary>
        private void bSubmit_Click(object sender, RoutedEventArgs e)
        {
            bSubmit.IsEnabled = false;
            Submitted?.Invoke(tbLicenseKey.Text.ToUpper(), null, false);
        }

        private void bBuy_Click(object sender, RoutedEventArgs e)
        {
            Bought?.Invoke();
        }

        /// <summary>
        /// Raises Skipped at once, without consulting lmSkipEnabled or stopping a running skip
        /// timer, which can still tick later.
        /// </summary>
        private void bSkip_Click(object sender, RoutedEventArgs e)
        {
            Skipped?.Invoke();
        }

        private void bHelp_Click(object sender, RoutedEventArgs e)
        {
        }

        private void hlpSupport_Click(object sender, RoutedEventArgs e)
        {
        }

        private void hlpInfo_Click(object sender, RoutedEventArgs e)
        {
        }

        #region status options
        /// <summary>
        /// Applies the expired status, then arms the timer. lmStatus is not written here, so the 10
        /// ms exit path is taken only if lmStatus already equals "expired".
        /// </summary>
        public void SetToExpired()
        {
            SetStatus(LMStatus.expired);
            DelaySkip();
        }

        /// <summary>
        /// In this state SetStatus disables submit, then the usual countdown is armed.
        /// </summary>
        public void SetToUnregisteredTrial(int daysLeft)
        {
            SetStatus(LMStatus.unregisteredTrial);
            DelaySkip();
        }

        public void SetToRegisteredTrial(int daysLeft)
        {
            SetStatus(LMStatus.registeredTrial);
            DelaySkip();
        }

        /// <summary>
        /// The edition is stored in lmStatus before DelaySkip reads it. For example, "Pro" gives a
        /// 30000 ms wait and then Skipped, while an edition of exactly "expired" would select the
        /// 10 ms exit.
        /// </summary>
        public void SetToSubscription(string edition, DateTime expires)
        {
            lmStatus = edition;
            SetStatus(LMStatus.subscription);
            DelaySkip();
        }

        /// <summary>
        /// Follows the same order as SetToSubscription: store the edition, apply the status, arm
        /// the timer.
        /// </summary>
        public void SetToPerpetual(string edition) {
            lmStatus = edition;
            SetStatus(LMStatus.perpetual);
            DelaySkip();
        }

        #endregion
    }
}
