/*
 * Declares a WCF service contract with one operation that looks up a DeskMesh by name, and the
 * DeskMesh type it returns. DeskMesh is a plain class of read-write properties over backing
 * fields, with a ToString that prints most of them on separate lines.
 */
using System;
using System.ServiceModel;

namespace SerializationContract {
    [ServiceContract]
    public interface IDeskMesh {
        [OperationContract]
        DeskMesh GetDeskMesh(string name);
    }
    public class DeskMesh {
        int _id;
        public int ID {
            get { return _id; }
            set { _id = value; }
        }
        string _Name;
        public string Name {
            get { return _Name; }
            set { _Name = value; }
        }
        string _Description;
        public string Description {
            get { return _Description; }
            set { _Description = value; }
        }
        string _Unit;
        public string Unit {
            get { return _Unit; }
            set { _Unit = value; }
        }
        float _Price;
        public float Price {
            get { return _Price; }
            set { _Price = value; }
        }
        DateTime _Created;
        public DateTime Created {
            get { return _Created; }
            set { _Created = value; }
        }
        /// <summary>
        /// Starts at 4433 for every instance and has no property, so ToString is the only place it
        /// is read.
        /// </summary>
        int Number = 4433;
        public override string ToString() {
            // The placeholders are out of argument order: ID ({4}) prints first and Number ({5})
            // prints last, while Description is not printed at all. For example, ID 7 and Name
            // "Desk" give "ID:7\r\nName: Desk\r\n…".
            return String.Format("ID:{4}\r\nName: {0}\r\nUnit:{1}\r\nPrice:{2}\r\nCreated:{3}\r\nNumber:{5}",
            Name, Unit, Price, Created.ToShortDateString(), ID.ToString(), Number.ToString());
        }
    }
}
