/*
 * Builds a Person with a nested spouse and writes it twice, once with DataContractSerializer and
 * once with XmlSerializer, so the two XML outputs can be compared.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Serialization
{
    class Program
    {
        static void Main(string[] args)
        {
            Person p = new Person();
            p.Id = "123";
            p.Name = "Aaron";
            p.Spouse = new Person();
            p.Spouse.Id = "456";
            p.Spouse.Name = "Monica";
            DataContractSerializer dcs = new DataContractSerializer(typeof(Person));
            // FileMode.Create overwrites any existing file, and the using block closes the stream
            // before the next write.
            using (Stream s = new FileStream("person.xml", FileMode.Create))
            {
                dcs.WriteObject(s, p);
            }

            XmlSerializer xs = new XmlSerializer(typeof(Person));
            using (Stream s = new FileStream("person_serialization.xml", FileMode.Create))
            {
                xs.Serialize(s, p);
            }
        }
    }
    public class Person
    {
        private string strid;
        public string Id
        {
            get { return strid; }
            set { strid = value; }
        }
        public string Name;
        public Person Spouse;
        /// <summary>
        /// This field is private, so neither serializer writes it. Only the public Id, Name and
        /// Spouse appear.
        /// </summary>
        private int Number = 343;
        /// <summary>
        /// XmlSerializer requires a public parameterless constructor.
        /// </summary>
        public Person()
        {
        }
        public Person(string strId, string strName)
        {
            Id = strId;
            Name = strName;
        }
    }
}
