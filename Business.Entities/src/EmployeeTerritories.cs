/*
 * Pairs an employee ID with a territory ID and can also carry the linked Employees and Territories
 * objects, all as serialized data members.
 */
using System.Runtime.Serialization;


namespace Business.Entities
{
    [DataContractAttribute]
    public class EmployeeTerritories
    {
        private int _EmployeeID;
        private string _TerritoryID;
        private Employees _employee;
        private Territories _territory;

        [DataMemberAttribute]
        public int EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; }
        }

        [DataMemberAttribute]
        public string TerritoryID
        {
            get { return _TerritoryID; }
            set { _TerritoryID = value; }
        }

        /// <summary>
        /// Setting employee does not update EmployeeID, and setting EmployeeID does not update
        /// employee; the class keeps them independently, and employee stays null until assigned.
        /// </summary>
        [DataMemberAttribute]
        public Employees employee
        {
            get { return _employee; }
            set { _employee = value; }
        }

        [DataMemberAttribute]
        public Territories territory
        {
            get { return _territory; }
            set { _territory = value; }
        }
    }
}
