/*
 * Presents one completed input/output configuration record as a bindable card: the record-taking
 * constructor copies the record's destination, operation and arguments into fields, and the
 * properties expose them. Each setter writes its field and then raises PropertyChanged through
 * OnPropertyChanged, so bound text refreshes when a value is replaced.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Card
{
    /// <summary>
    /// Interaction logic for CompletedCard.xaml
    /// </summary>
    public partial class CompletedCard : UserControl, INotifyPropertyChanged
    {
        #region Fields
        private string _outputLabel;
        private string _operationLabel;
        private string _outputLabelComments;
        private string _operationLabelComments;
        private PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// Backing list for Args; it starts empty, so Args is never null, and the record
        /// constructor fills it in the record's order.
        /// </summary>
        private ObservableCollection<string> certs = new ObservableCollection<string>();
        /// <summary>
        /// The card reads only its own fields after construction, so assigning new Dst or Op values
        /// to this record later does not reach the card.
        /// </summary>
        private ConfigIoRec exeBlock;
        #endregion Fields

        #region Constructors
        public CompletedCard(ConfigIoRec rec)
          
        {
            InitializeComponent();
            exeBlock = rec;
            _outputLabel = exeBlock.Dst;
            
            if (exeBlock.Op == null)
                _operationLabel = null;
            else
            _operationLabel = exeBlock.Op;
            // Only the operation comment gets an empty string here; OutputLabelComments stays null
            // until its setter runs.
            _operationLabelComments = "";
            // Each argument is added in turn, so a record with three argument strings yields three
            // entries in certs in the same order; a null Args on the record throws here.
            foreach (string check in exeBlock.Args)
            {
                certs.Add(check);
            }
        }
        public CompletedCard()
        {
            InitializeComponent();
        }
        #endregion Constructors
        #region Events

        /// <summary>
        /// Handlers are combined without a lock: each pass reads the current delegate, builds the
        /// combined one and stores it only if the field still holds what was read, retrying when
        /// another thread changed it in between.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler handler = this._propertyChanged;
                PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this._propertyChanged, value2, handler2);
                }
                while (handler != handler2);
            }
            // Same retry loop as add; removing a handler that was never added leaves the delegate
            // unchanged.
            remove
            {
                PropertyChangedEventHandler handler = this._propertyChanged;
                PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this._propertyChanged, value2, handler2);
                }
                while (handler != handler2);
            }
        }

        #endregion Events

        #region Methods
        private void OnPropertyChanged(string property)
        {
            // With no subscribers the field is null, so a set made before any binding attaches
            // notifies no one.
            if (this._propertyChanged != null)
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        #endregion Methods
        #region Properties

        public string OperationLabelComments
        {
            get
            {
                return _operationLabelComments;
            }
            set
            {
                _operationLabelComments = value;
                OnPropertyChanged("OperationLabelComments");
            }
        }

        public string OutputLabelComments
        {
            get
            {
                return _outputLabelComments;
            }
            set
            {
                _outputLabelComments = value;

                OnPropertyChanged("OutputLabelComments");
            }
        }
        public string Dst
        {
            get
            {
                return _outputLabel;
            }
            set
            {
                _outputLabel = value;
                OnPropertyChanged("Dst");
            }
        }
        public string Op
        {
            get
            {
                return _operationLabel;
            }
            set
            {
                _operationLabel = value;
                OnPropertyChanged("Op");
            }
        }

        public ObservableCollection<string> Args
        {
            get
            {
                return certs;
            }
            set
            {
                // A null value is ignored: Args keeps its previous collection and no notification
                // is raised.
                if (value != null)
                {
                    certs = value;
                    OnPropertyChanged("Args");
                }
            }
        }

        #endregion Properties
    }
}
