/*
 * Loads a window whose markup binds to two sample employees, which are set as the DataContext
 * before the markup loads; a mouse-enter handler shows a message. Employee holds a name and phone
 * number in read-write properties.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for DataBindingWindow.xaml
    /// </summary>
    public partial class DataBindingWindow : Window
    {
        private List<string> _stringList = new List<string>();
        public DataBindingWindow()
        {
            // An ObservableCollection raises change notifications, so bound list controls refresh
            // when employees are added or removed later.
            ObservableCollection<Employee> empList = new ObservableCollection<Employee>();
            empList.Add(new Employee("Douglas Waldo", "555-1091"));
            empList.Add(new Employee("Kurt Mylon", "555-7614"));

            _stringList.Add("test string 1");
            _stringList.Add("test string 2");

            // Elements built by InitializeComponent inherit this DataContext, so their bindings
            // resolve against the employee collection.
            this.DataContext = empList;

            InitializeComponent();
            try
            {
            }
            catch (Exception e)
            {
                // One way to see the error
                  MessageBox.Show(e.ToString());
            }
        }

        private void button1_MouseEnter(object sender, MouseEventArgs e)
        {
            MessageBox.Show("MouseEnter on button1");
        }
    }

    /// <summary>
    /// Without property change notification, edits to Name or PhoneNbr after binding do not refresh
    /// the displayed values.
    /// </summary>
    public class Employee
    {
        public Employee(string name, string phoneNbr)
        {
            _name = name;
            _phoneNbr = phoneNbr;
        }

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private string _phoneNbr;
        public string PhoneNbr
        {
            get { return _phoneNbr; }
            set { _phoneNbr = value; }
        }
    }
}
