/*
 * Holds an employee's Guid and name behind IAssociatedObject; GetName returns the Name property.
 */
using EldaVio.Globals;
using System;

namespace EldaVio.Shared.DataModels
{
    public class Employee: IAssociatedObject
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }

        public Employee(Guid guid, string name)
        {
            Guid = guid;
            Name = name;
        }
        
        public string GetName ()
        {
            return Name;
        }

        public string GetOdometer()
        {
            // Returns an empty string for every employee.
            return "";
        }
    }
}
