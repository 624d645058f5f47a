/*
 * Holds one employee record as a data contract whose public properties, each marked as a data
 * member, wrap private fields one to one with no checks or conversions. Members that are never set
 * keep their defaults: EmployeeID and ReportsTo read as 0, BirthDate and HireDate read as
 * DateTime.MinValue, and every string member reads as null. The System namespace is imported for
 * DateTime.
 */
using System;
using System.Runtime.Serialization;

namespace Business.Entities
{
    [DataContractAttribute]
    public class Employees
    {
        /// <summary>
        /// EmployeeID is an int here, in Orders and in EmployeeTerritories, so the three types
        /// share one key type.
        /// </summary>
        private int _EmployeeID;
        private string _LastName;
        private string _FirstName;
        private string _Title;
        private string _TitleOfCourtesy;
        /// <summary>
        /// Both dates are non-nullable DateTime values, so the type alone cannot tell an unknown
        /// date apart from DateTime.MinValue.
        /// </summary>
        private DateTime _BirthDate;
        private DateTime _HireDate;
        private string _Address;
        private string _City;
        private string _Region;
        private string _PostalCode;
        private string _Country;
        private string _HomePhone;
        private string _Extension;
        private string _Notes;
        private string _PhotoPath;
        /// <summary>
        /// ReportsTo is a plain int, so an employee with no manager and one whose manager has ID 0
        /// both read as 0.
        /// </summary>
        private int _ReportsTo;
        [DataMemberAttribute]
        public int EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; }
        }

        [DataMemberAttribute]
        public string LastName
        {
            get { return _LastName; }
            set { _LastName = value; }
        }

        [DataMemberAttribute]
        public string FirstName
        {
            get { return _FirstName; }
            set { _FirstName = value; }
        }

        [DataMemberAttribute]
        public string Title
        {
            get { return _Title; }
            set { _Title = value; }
        }

        [DataMemberAttribute]
        public string TitleOfCourtesy
        {
            get { return _TitleOfCourtesy; }
            set { _TitleOfCourtesy = value; }
        }

        [DataMemberAttribute]
        public DateTime BirthDate
        {
            get { return _BirthDate; }
            set { _BirthDate = value; }
        }

        [DataMemberAttribute]
        public DateTime HireDate
        {
            get { return _HireDate; }
            set { _HireDate = value; }
        }
        [DataMemberAttribute]
        public string Address
        {
            get { return _Address; }
            set { _Address = value; }
        }

        [DataMemberAttribute]
        public string City
        {
            get { return _City; }
            set { _City = value; }
        }

        /// <summary>
        /// Within this class, an unqualified Region in an expression resolves to this string
        /// property, not to the Region entity class.
        /// </summary>
        [DataMemberAttribute]
        public string Region
        {
            get { return _Region; }
            set { _Region = value; }
        }

        [DataMemberAttribute]
        public string PostalCode
        {
            get { return _PostalCode; }
            set { _PostalCode = value; }
        }

        [DataMemberAttribute]
        public string Country
        {
            get { return _Country; }
            set { _Country = value; }
        }

        [DataMemberAttribute]
        public string HomePhone
        {
            get { return _HomePhone; }
            set { _HomePhone = value; }
        }

        [DataMemberAttribute]
        public string Extension
        {
            get { return _Extension; }
            set { _Extension = value; }
        }

        /// <summary>
        /// Notes and PhotoPath are stored exactly as given; nothing here limits their length or
        /// checks the path.
        /// </summary>
        [DataMemberAttribute]
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        [DataMemberAttribute]
        public string PhotoPath
        {
            get { return _PhotoPath; }
            set { _PhotoPath = value; }
        }

        [DataMemberAttribute]
        public int ReportsTo
        {
            get { return _ReportsTo; }
            set { _ReportsTo = value; }
        }
    }
}
