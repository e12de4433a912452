// Stand-in for the Autotask web service (ATWS): it keeps one Autotask instance (API users, picklists,
// entities) in an XML data file named by the registry value "Autotask DataFile" and answers the calls
// that the PSA helper makes: login, query in Autotask's query XML, create, update, delete, picklists.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using EPPutilCore;

namespace Autotask
{
    public class AutotaskService
    {
        private readonly string path;
        private readonly XDocument doc;

        // The file is read on every connection, so each call sees what other processes wrote.
        public AutotaskService()
        {
            path = Util.getFromReg("Autotask DataFile", "");
            doc = XDocument.Load(path);
        }

        private XElement Entities => doc.Root.Element("entities");

        public bool Login(string user, string password)
        {
            return doc.Root.Element("users").Elements("user")
                .Any(u => (string)u.Attribute("name") == user && (string)u.Attribute("password") == password);
        }

        public IEnumerable<XElement> PickLists(string entity)
        {
            return doc.Root.Element("picklists").Elements("picklist").Where(p => (string)p.Attribute("entity") == entity);
        }

        // <queryxml><entity>E</entity><query>…</query></queryxml>: the records of E that match the query.
        public List<XElement> Query(string queryXml)
        {
            XElement q = XElement.Parse(queryXml);
            string entity = q.Element("entity").Value.Trim();
            return Entities.Elements(entity).Where(r => Match(r, q.Element("query"))).Select(r => new XElement(r)).ToList();
        }

        // The children of a query or condition join in order: AND, or OR where a condition says operator="OR".
        private static bool Match(XElement rec, XElement group)
        {
            bool result = true, first = true;
            foreach (XElement c in group.Elements())
            {
                bool m = c.Name == "field"
                    ? c.Elements("expression").All(x => Test(Value(rec, c.Nodes().OfType<XText>().First().Value.Trim()), x))
                    : Match(rec, c);
                if (first) result = m;
                else if (string.Equals((string)c.Attribute("operator"), "OR", StringComparison.OrdinalIgnoreCase)) result = result || m;
                else result = result && m;
                first = false;
            }
            return result;
        }

        private static string Value(XElement rec, string field)
        {
            return rec.Attributes().FirstOrDefault(a => string.Equals(a.Name.LocalName, field, StringComparison.OrdinalIgnoreCase))?.Value;
        }

        private static bool Test(string value, XElement expression)
        {
            if (value == null) return false;
            string op = ((string)expression.Attribute("op")).ToLower();
            string arg = expression.Value;
            if (op == "beginswith") return value.StartsWith(arg, StringComparison.OrdinalIgnoreCase);
            int cmp = Compare(value, arg);
            switch (op)
            {
                case "equals": return cmp == 0;
                case "greaterthan": return cmp > 0;
                case "greaterthanorequals": return cmp >= 0;
                case "lessthanorequals": return cmp <= 0;
                default: throw new ArgumentException("Unsupported query operator: " + op);
            }
        }

        // Numbers as numbers, dates as dates, anything else as text without case.
        private static int Compare(string a, string b)
        {
            if (decimal.TryParse(a, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal na) &&
                decimal.TryParse(b, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal nb))
                return na.CompareTo(nb);
            if (DateTime.TryParse(a, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime da) &&
                DateTime.TryParse(b, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime db))
                return da.CompareTo(db);
            return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private XElement Find(string entity, long id)
        {
            XElement rec = Entities.Elements(entity).FirstOrDefault(r => (long)r.Attribute("id") == id);
            if (rec == null) throw new ArgumentException($"{entity} {id} does not exist");
            return rec;
        }

        private static readonly Dictionary<string, string> modifiedDate = new Dictionary<string, string>
        {
            { "Account", "LastActivityDate" }, { "Service", "LastModifiedDate" }
        };

        private void Touch(XElement rec)
        {
            if (modifiedDate.TryGetValue(rec.Name.LocalName, out string f))
                rec.SetAttributeValue(f, DateTime.Now.ToString("s"));
        }

        // Gives the new record the next id. A contract service gets a unit over its contract's period;
        // an adjustment changes the units of its contract service from the period of its date on.
        public long Create(XElement rec)
        {
            long id = Entities.Elements().Select(r => (long)r.Attribute("id")).DefaultIfEmpty(0).Max() + 1;
            rec.SetAttributeValue("id", id);
            Touch(rec);
            Entities.Add(rec);
            switch (rec.Name.LocalName)
            {
                case "ContractService":
                    XElement contract = Find("Contract", (long)rec.Attribute("ContractID"));
                    Entities.Add(new XElement("ContractServiceUnit", new XAttribute("id", id + 1),
                        new XAttribute("ContractID", contract.Attribute("id").Value), new XAttribute("ServiceID", rec.Attribute("ServiceID").Value),
                        new XAttribute("ContractServiceID", id), new XAttribute("StartDate", contract.Attribute("StartDate").Value),
                        new XAttribute("EndDate", contract.Attribute("EndDate").Value), new XAttribute("Units", 0)));
                    break;
                case "ContractServiceAdjustment":
                    string effective = rec.Attribute("EffectiveDate").Value;
                    List<XElement> units = Entities.Elements("ContractServiceUnit")
                        .Where(u => u.Attribute("ContractServiceID").Value == rec.Attribute("ContractServiceID").Value
                                 && Compare(u.Attribute("EndDate").Value, effective) >= 0).ToList();
                    if (units.Count == 0) throw new ArgumentException("No contract service unit period on or after " + effective);
                    foreach (XElement u in units)
                        u.SetAttributeValue("Units", (long)u.Attribute("Units") + (long)rec.Attribute("UnitChange"));
                    break;
            }
            doc.Save(path);
            return id;
        }

        public void Update(XElement rec)
        {
            XElement old = Find(rec.Name.LocalName, (long)rec.Attribute("id"));
            foreach (XAttribute a in rec.Attributes())
                old.SetAttributeValue(a.Name, a.Value);
            Touch(old);
            doc.Save(path);
        }

        // A contract service goes with its units.
        public void Delete(string entity, long id)
        {
            Find(entity, id).Remove();
            if (entity == "ContractService")
                Entities.Elements("ContractServiceUnit").Where(u => (long)u.Attribute("ContractServiceID") == id).Remove();
            doc.Save(path);
        }
    }
}
