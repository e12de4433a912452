// Stand-in for the Autotask web service client (the web reference's ATWS proxy): the calls the PSA helper
// makes, answered by the in-process stand-in service (Autotask.AutotaskService) instead of over SOAP.
// Compiled into the PSA helper beside the web-reference types (see SelreNex.csproj).
namespace SelreNex.WebReference {
    using System;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Xml.Linq;
    using Autotask;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ATWS {

        /// <remarks/>
        public ICredentials Credentials { get; set; }

        // Every call logs in with the credentials, as each request to the service does.
        private AutotaskService Connect() {
            AutotaskService service = new AutotaskService();
            NetworkCredential nc = this.Credentials as NetworkCredential;
            // Only a NetworkCredential gets through here. Any other ICredentials, such as a
            // CredentialCache, or none at all, gives the 401 WebException at once, while the
            // generated SOAP proxy passes whatever ICredentials it is given to its HTTP requests
            // for authentication.
            if (nc == null || !service.Login(nc.UserName, nc.Password)) {
                throw new WebException("The remote server returned an error: (401) Unauthorized.");
            }
            return service;
        }

        /// <remarks/>
        public ATWSResponse query(string sXML) {
            AutotaskService service = Connect();
            try {
                Entity[] results = service.Query(sXML).Select(ToEntity).ToArray();
                return new ATWSResponse { ReturnCode = 1, EntityResults = results, EntityResultType = XElement.Parse(sXML).Element("entity").Value.Trim() };
            }
            catch (ArgumentException e) {
                return Failed(e);
            }
        }

        /// <remarks/>
        public ATWSResponse create(Entity[] Entities) {
            return Apply(Entities, EntityReturnInfoDatabaseAction.Created, (s, e) => e.id = s.Create(ToRecord(e)));
        }

        /// <remarks/>
        public ATWSResponse update(Entity[] Entities) {
            return Apply(Entities, EntityReturnInfoDatabaseAction.Updated, (s, e) => s.Update(ToRecord(e)));
        }

        /// <remarks/>
        public ATWSResponse delete(Entity[] Entities) {
            return Apply(Entities, EntityReturnInfoDatabaseAction.Deleted, (s, e) => s.Delete(e.GetType().Name, e.id));
        }

        /// <remarks/>
        public Field[] GetFieldInfo(string psObjectType) {
            return Connect().PickLists(psObjectType).Select(p => new Field {
                Name = (string)p.Attribute("field"),
                IsPickList = true,
                PicklistValues = p.Elements("value").Select(v => new PickListValue {
                    Value = (string)v.Attribute("id"),
                    Label = (string)v.Attribute("label"),
                    IsActive = (string)v.Attribute("active") != "false",
                    IsActiveSpecified = true,
                }).ToArray(),
            }).ToArray();
        }

        private ATWSResponse Apply(Entity[] entities, EntityReturnInfoDatabaseAction action, Action<AutotaskService, Entity> call) {
            AutotaskService service = Connect();
            try {
                foreach (Entity e in entities) {
                    call(service, e);
                }
            }
            catch (ArgumentException e) {
                return Failed(e);
            }
            return new ATWSResponse {
                ReturnCode = 1,
                EntityResults = entities,
                EntityReturnInfoResults = entities.Select(e => new EntityReturnInfo { EntityId = e.id, DatabaseAction = action }).ToArray(),
            };
        }

        private static ATWSResponse Failed(Exception e) {
            return new ATWSResponse { ReturnCode = -1, Errors = new[] { new ATWSError { Message = e.Message } } };
        }

        // Fields travel as text, as they do in the service's XML.
        private static Entity ToEntity(XElement rec) {
            Type type = typeof(Entity).Assembly.GetType("SelreNex.WebReference." + rec.Name.LocalName);
            Entity e = (Entity)Activator.CreateInstance(type);
            e.id = (long)rec.Attribute("id");
            foreach (XAttribute a in rec.Attributes()) {
                type.GetProperty(a.Name.LocalName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)?.SetValue(e, a.Value);
            }
            return e;
        }

        private static XElement ToRecord(Entity e) {
            XElement rec = new XElement(e.GetType().Name, new XAttribute("id", e.id));
            foreach (PropertyInfo p in e.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
                object v = p.GetValue(e);
                if (v != null) {
                    rec.SetAttributeValue(p.Name, v is DateTime d ? d.ToString("s") : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            return rec;
        }
    }
}
