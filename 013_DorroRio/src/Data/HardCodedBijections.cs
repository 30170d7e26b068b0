/*
 * Holds two fixed word tables, one of path segments and one of upper-case descriptor words, and
 * exposes them through static lookups keyed by a HardCodedBijection value. A static constructor
 * builds both tables once by calling the two loader methods, and stores each one as an
 * IIdBijection in a shared dictionary that every public method reads. Count works through the
 * non-generic interface. TryGet and GetValue cast the stored table back to IdBijection<T> before
 * handing off to its own lookup or indexer, so the type argument must match the element type the
 * table was built with. TryGet maps a value to an int index, and GetValue maps an index back to a
 * value, covering both directions of the same table.
 */
using System.Collections.Generic;

namespace DorroRio.Data
{
    /// <summary>
    /// Every member is static, so all callers share the one dictionary built in the static
    /// constructor. No call depends on which instance, if any, the caller holds.
    /// </summary>
    public class HardCodedBijections
    {
        /// <summary>
        /// Maps each table name to its table. The dictionary stores the non-generic IIdBijection,
        /// so one dictionary can hold tables of any element type; TryGet and GetValue recover the
        /// typed view with a cast. readonly only stops the field from being reassigned, not the
        /// dictionary from being changed. No method in this class adds or removes entries after the
        /// static constructor has filled it.
        /// </summary>
        private static readonly Dictionary<HardCodedBijection, IIdBijection> Sets;

        /// <summary>
        /// The runtime runs this once, before the first access to any static member, so Count,
        /// TryGet and GetValue never see an unfilled dictionary. Both tables are built eagerly
        /// here, even if a caller only ever uses one of them. If either loader throws, type
        /// initialisation fails, and each later use of the class throws TypeInitializationException
        /// rather than trying again.
        /// </summary>
        static HardCodedBijections()
        {
            // Only two keys are registered, PathSegments and DescriptorSegments. Any other
            // HardCodedBijection value the enum may define has no entry, and the dictionary
            // indexer in each public method throws KeyNotFoundException for it. The collection
            // initializer calls Add for each pair, so listing the same key twice would throw
            // during type initialisation.
            Sets = new Dictionary<HardCodedBijection, IIdBijection>()
            {
                { HardCodedBijection.PathSegments, LoadPathSegmentBijection() },
                { HardCodedBijection.DescriptorSegments, LoadDescriptorSegmentBijection() },
            };
        }

        /// <summary>
        /// Returns the size the named table reports through the IIdBijection interface. No cast is
        /// involved, so the caller does not need to know the element type, and any T mix-up that
        /// would break TryGet or GetValue cannot affect this call.
        /// </summary>
        public static int Count(HardCodedBijection bijectionName)
        {
            // A name with no registered table throws KeyNotFoundException here, the same as in
            // TryGet and GetValue.
            return Sets[bijectionName].Count;
        }

        /// <summary>
        /// Looks up the index of value in the named table. The bool result and the out index both
        /// come directly from IdBijection&lt;T&gt;.TryGet, so that method decides what counts as a
        /// match, including casing and null. Check the bool before trusting index. T is normally
        /// inferred from value. For example, TryGet(HardCodedBijection.PathSegments, "scripts", out
        /// var i) infers string and reaches the path table. The same text held in a variable typed
        /// object infers object, and the cast below then fails.
        /// </summary>
        public static bool TryGet<T>(HardCodedBijection bijectionName, T value, out int index)
        {
            // The cast is checked at runtime. Generic classes are invariant in C#, so an
            // IdBijection<string> cannot be viewed as IdBijection<object> or as any T other than
            // string. Because both registered tables are IdBijection<string>, a mismatched T
            // throws InvalidCastException here instead of returning false.
            var set = (IdBijection<T>)Sets[bijectionName];
            // A value that is absent from the table is reported through the false result, not
            // through an exception. By contrast, a wrong table name or a wrong T throws before
            // this line is reached.
            return set.TryGet(value, out index);
        }

        /// <summary>
        /// Reverse of TryGet: turns an index back into the stored value. There is no bool result,
        /// so an index the table does not hold is left to IdBijection's indexer to handle. T cannot
        /// be inferred from any argument here, so callers must spell it out, as in
        /// GetValue&lt;string&gt;(HardCodedBijection.DescriptorSegments, i).
        /// </summary>
        public static T GetValue<T>(HardCodedBijection bijectionName, int index)
        {
            // Same runtime cast as in TryGet. For the two tables built in this class, only T =
            // string gets past it; any other T throws InvalidCastException.
            var set = (IdBijection<T>)Sets[bijectionName];
            // Expects an index obtained from TryGet on the same table name. An index from the
            // other table refers to a different list, so it would address a different word or none
            // at all. This method does no range check of its own.
            return set[index];
        }

        #region Bijection loaders

        /// <summary>
        /// Builds the path-segment table from a literal array. Each entry is one piece of a path,
        /// not a whole path. Dotted names such as "epic.core.controls.web" or "inpatient.mar" are
        /// single entries. A lookup must therefore pass the whole dotted name; looking up
        /// "inpatient" finds its own separate entry, not "inpatient.mar". "~" is an entry of its
        /// own, as are short pieces such as "m" and names starting with an underscore such as
        /// "_dicom".
        /// </summary>
        private static IdBijection<string> LoadPathSegmentBijection()
        {
            // The array is passed to IdBijection in the order written: "~" is at array position 0,
            // "scripts" at 1 and "assets" at 2. Appending new words at the end leaves every
            // existing entry at its current position. Inserting, removing or reordering shifts
            // every later position. So if indexes derived from these positions are kept outside
            // the running process, such an edit makes old indexes point at different words. The
            // literal array is created each time this method runs, and the method is called only
            // from the static constructor.
            return new IdBijection<string>(new[]
            {
                "~", "scripts", "assets", "clinical", "views", "core", "common", "base", "test", "controls", 
                "specs", "access", "shell", "inpatient", "components", "orders", "reporting", "dental", "ambulatory", "billing", 
                "or", "administration", "him", "flowsheets", "inbasket", "validation", "smartforms", "data", "scheduling", "adt", 
                "empi", "lab", "emergency", "jsx", "drawing", "epic.core.controls.entryfield.web", "modules", "toolkits", "locationdefinitions", "revenue", 
                "managedcare", "cardiology", "anesthesia", "dashboards", "tools", "documents", "grid", "pharmacy", "decisiontrees", "modelingcanvas", 
                "graphs", "masterfiles", "reportviewer", "models", "smarttextbox", "slicerdicer", "epic.core.controls.web", "navigator", "tracking", "proworkspace", 
                "inline", "internals", "analytical", "unifiedcommunications", "reportviewersupport", "securechat", "releaseofinformation", "procedures", "admin", 
                "actions", "modelbehavior", "operational", "smartsets.chartingitems", "hyperspaceaccesstest", "nodes", "epic.core.shell.controls.web", "informatics", 
                "smartsets", "patienteducation", "editors", "hospital", "patientlookup.infoprovider", "radiology", "drawcontrol", "composer", "resources", 
                "toolbar", "canvas", "devices", "security", "styles", "coding", "workspace", "edi", "api", 
                "machinelearning", "topresults", "notificationcenter", "subcomponents", "general", "commandhandlers", "services", "orthopaedics", "shared", 
                "claims", "virtualinternals", "visualizations", "login", "virtual", "pubsub", "synchronization", "pas", "orderrow", 
                "predictive", "bindabletestviews", "settings", "printing", "diagram", "lorrulebuilder", "infoprovider", "sxs", "ajax", 
                "dom", "infectioncontrol", "administration.masterfileedit", "web", "inpatient.mar", "simplify", "view", "vessels", "i18n", 
                "registration", "search", "drawables", "palette", "clientactions", "database", "patientlists", "manageorders", "decisiontree", 
                "searchasyoutype", "eventlog", "communications", "problemorientedcharting", "datamodel", "inpatient.common", "results", "homescreen", "providerselection", 
                "external", "host", "eventsandpatienttracking", "eligibility", "graphing", "caseentry", "main", "apis", "request", 
                "schedulesettings", "shelladmin", "shapes", "epicassistant", "resourcemonitor", "shared.reportsettings", "premiumbilling.paymentposting", "registry", "model", 
                "shoppingcart", "actiondriver", "childviews", "mar", "diagnostics", "patientlookup", "workspaces", "classes", "address", 
                "static", "education", "reportingsettings", "errors", "controls.decisiontrees", "accountmaintenance", "toothchartdrawing", "dermatology", "infertility", 
                "indicators", "pharmacyinventory", "smarttools", "requestentry", "postloginscreens", "scriptloading", "storybook", "careeverywhere", "intakeoutput", 
                "validators", "treedisplay", "popupbubble", "extension", "managers", "soundexer", "datamethod", "workflows.transfer", "payment", 
                "skills", "tree", "scripting", "nonvirtualinternals", "intraopsettings", "extensibleworkqueue", "professional", "macro", "layers", 
                "valuetypedefs", "taskbar", "infoproviders", "cachebucket", "prompt", "wallscoring", "estimates", "templateeditor", "toolbox", 
                "eyecare", "svgwindow", "listmanager", "clientrequests", "servicecomponents", "premiumbilling", "dynamic", "thissession", "examples", 
                "administration.profile", "registry.definition", "dashboard", "review", "vesselsauthoringtool", "unittests", "databroker", "slider", "serviceobjects", 
                "skill", "patientengagement", "mychart", "paymentposting", "crossorganization.migration", "settings.administration", "jsactiveorders", "home", "datatank", 
                "dynamiccontrols", "automated", "section", "crm", "growthchart", "history", "notes", "bpa", "epicmonitoreditor", 
                "collections", "simple", "testing", "research", "connections", "_dicom", "releaseofinformation.administration", "annotatedimages", "detailpane", 
                "testview", "pharmacists", "popups", "stories", "bedplanning", "clientcontrols", "claimedit", "filters", "eap", 
                "annotationdrawcontrol", "abstractor", "definitions", "service", "inpatient.wtd", "httpmodules", "summary", "apclaims", "registry.icd22.abstractor", 
                "performance", "dlg", "testcontrols", "unloadmodules", "evs", "agents", "systemdef", "edit", "signvisit", 
                "healthmaintenance", "spec", "plugins", "modelingutils", "definition", "assignmentwizard", "types", "serialization", "executions", 
                "maps", "preact", "registry.afib10.abstractor", "registry.icd.abstractor", "dtp", "batches", "inbasketsettings", "inventorychargingsettings", 
                "patientcontactinfoprovider", "derivedtypes", "reports", "events", "transfercenter", "editor", "annotations", "optime", "records", 
                "widgets", "smartsets.editor", "linkhandling", "actioncomponents", "searchcontrol", "sharedinternals", "bakery", "toasttemplates", 
                "personalization", "chartcorrection", "providerschedule", "intrapopups", "contentpanes", "treatmentteam", "blockrelease", "reports.mqsa", "scrum", 
                "benches", "dockpanels", "problemlistdemo", "eventtrigger", "remittance", "runmanagement", "dominteraction", "logic", "controller", 
                "display", "groupers", "buildwizard", "epicmonitorfrageditor", "previewbox", "lookalikes", "orderstimeline", "workqueue", "wound", 
                "scoring", "alertbar", "navigation", "shield", "errornotification", "parameters", "focuscontrollers", "metric", "libraries", 
                "linegraph", "shared.completioncenter", "shared.docreview", "destination", "batchlist", "problemorientedcharting.problemlist", "marview", "casetracking", "schedulecolors", 
                "management", "menusummary", "bindableattribute", "buttons", "entryfields", "focusdeputy", "hibernation", "capmanagementadmin", "mypatientsfilter", 
                "referrals", "patientvisitguide", "anticoagulation", "family", "messaging", "supportingobjects", "alert", "lrdeditor", "timeline", 
                "responsibledialog", "obstetrics", "associationgrid", "widgetcontrol", "procedural", "discreteparameter", "smarttexteditor", "mixedmode", "sectionmanufacturers", 
                "callmanagement", "recipient", "messagelist", "measurementtrending", "blob", "config", "dataentry", "filefield", "builders", 
                "directlaunch", "configuration", "workqueues", "chargerouter", "administration.clinicaltemplates", "screens", "adtlight", "preferencecards", "subviews", 
                "patient", "sessionstore", "testworkspace", "vbintegration", "converters", "rte", "fields", "procedure", "aii", 
                "queries", "schedule", "finding.palette", "barcode", "clinicalviewmanager", "containers", "states", "geometry", "infrastructure", 
                "transfer", "openanonpt", "carepaths", "avs", "cardlist", "retrodosingeditor", "travel", "ordrec", "emailaddress", 
                "taskcontrol", "tracing", "metadata", "navigatorsection", "providerfinder", "blobclient", "identifierphoto", "repeater", "objects", 
                "report", "browseractivitygroups", "tabstrip", "font", "navigatorsections", "workflows.discharge", "charttracking.requests", "administration.formeditor", "reconciliation", 
                "careplans", "sidebar", "adtsettings", "pnds", "charging", "displays", "registryinfrastructure", "eligibility.memberinquiry", "databinding", 
                "palettetest", "testmodules", "encoder", "print", "image", "billingactivityactions", "utilities", "chartreview", "intra", 
                "staff", "utils", "qualitytracking", "citations", "ccrecipients", "icon", "significantchange", "changetracking", "follicles", 
                "recordviewer", "devicevariableeditor", "booleanlogic", "patienttimeline", "virtualdom", "inpatient.icu", "worklist", "socialcare", "signalr", 
                "enums", "interfaces", "appcontrol", "childcontrols", "rtfprocessing", "table", "helpers", "contacts", "providerfield", 
                "checks", "clientintegrations", "skeleton", "instant", "quickbuttons", "patientaccess", "floatingpanel", "itemfocus", "documentconfiguration", 
                "waitinglist", "workflows.hospitalaccount", "ordersrequests", "provider", "accounthistory", "hxriskfactors", "contacttracing", "batcheditor", "groupersettings", 
                "snapboard", "orderreview", "smartadmin", "performancetest", "security.twofactorauthentication", "documentation", "xds", "criteria", "administration.security", 
                "clientobjectscripts", "closeviewtester", "visualizer", "dom", "virtualdisplay", "jsbundling", "averageview", "replacebindablelaunch", "knobcontrols", 
                "bedblock", "bedboardlegend", "evstask", "printforms", "workflows", "lockmanagement", "charttracking", "navigators", "markers", 
                "modelobjects", "ubcodes", "extensions", "commutils", "dentition", "ent", "check", "window", "mixins", 
                "epicbind", "detail", "qccreation", "frequentordersfield", "cyclecount", "condition", "questionnaireentry", "formatting", "tasksearchfield", 
                "audittrail", "media", "ooc", "actiontoolbar", "textgen", "webclient", "nameedit", "printdialog", "simplemultiselect", 
                "activitytracking", "hookextras", "reauthentication", "smartcard", "benchmarking", "dependentscripts", "graphics", "unitmanagement", "overlayworkqueues", 
                "coding.query", "provideradmin", "administration.planlinkguardrails", "externalcalendar", "department", "discharge", "modals", "notes.macroentrypoint", "iproc", 
                "labelprint", "patientsummary", "resultupdate", "implantprintgroup", "findopentimessettings", "shiftsettings", "adjudicationqueue", "interventions", "populationhealth", 
                "studyreview", "admin.securityeditor", "casemanagement", "controlstest", "example", "smartapples", "security.authentication", "printclasses", "browsershellview", 
                "maxworkspace", "desktopapis", "e2u", "framemanager", "metriclayer", "tests", "profiler", "vbc", "featurelicense", 
                "floatingpanels", "iconlibrary", "rependprovider", "staticpage", "launchmodifierconfig", "launchtester", "optionlist", "placeholdertabs", "printbutton", 
                "redirectors", "sharedmodel", "shortcuts", "codeoutput", "clientobjects", "thrashing", "ual", "usersecuritychecks", "objectvalidationcontract"
				, "confirmationrecordviewer", "contactlog", "worklist", "transport", "identifiers", "context", "mergelocks", 
                "nationalidentifiercontrol", "swipecard", "codinglocales", "postcodeassociation", "financialtrees", "pullinformation", "admintools", 
                "patientinstructionedit", "providerentry", "procedurecategory", "searchalgorithm", "visitguide", "visittype", "assistant", "contextmenu", "changeprovider", 
                "med", "templates", "branchobjects", "multicontactnavigation", "svg", "userinterface", "concierge", "devicetypeeditor", "infrules", 
                "organpathmap", "mocks", "tasksetupcontrol", "orderaddonresult", "dataintegrity", "tooltips", "imagezoom", "itemreport", "chips", 
                "controllist", "features", "hyperlink", "pasteboard", "toast", "dictionaryeditor", "routing", "hosting", "templatecalendar", 
                "optionbar", "scrolltab", "zerostate", "m", "workflowanalyzer", "fileexportmanager", "bi", "contentsharecontrol", "badges", 
                "comparison", "warninginfo", "dynamictypes", "testrunner", "numeric", "crmnavigator", "identifiers.maintenance", "shared.administration", "single", 
                "deficiencytracking.administration", "deficiencytracking.deficiencycompletion", "contextwrappers", "navigators.encounter", "admin.profile", "filter", "docreview", 
                "adjustmentreview", "administration.reports", "medications", "resultnote", "diagstudies", "episodeofcare", "procedureevents", "demographics", "registry.icd.participant", 
                "externalmessagereview", "dictionary", "toothchart", "tracking.map", "nursebrain", "eventargs", "longtermcare", "quickassign", "signin", 
                "ap", "micro", "setupbench", "reqentry", "buildrequest", "nursetriage", "additionalinfo", "patientlocationactions", "blocknotifications", 
                "preferencecard", "ordervalidation", "alerts", "goals", "worklist.common", "minicards", "smartlist", "tdr", "validationstatus", 
                "browserstorageconversion", "override", "extendedproperties", "xwr", "metriceditor", "wtd", "caching", "conflictingchildviewbindable", "delta", 
                "badcjs", "qan", "infochildren", "locking", "postoffice", "removebindable", "replacebindable", "smarthelp", "merging", 
                "child", "securitypointvalueattributetests", "viewbehaviortest", "viewsegmentstest", "webservices", "workspaceheader", "mobiletransportsetup", "inquiryfilteredit", "speedbutton", 
                "cleaninginspectionsetup", "evstasksetup", "htmltableviewer", "bedevents", "crmnavconstants", "typings", "patientfield", "patientfieldcontrol", "contactmove", 
                "patientunknownvalues", "chartdeletion", "duplicatecheck", "cdi", "treeworkflow", "subcomponentframework", "massholdcancel", "appointmentdesk", "patientvtmodifiers", 
                "appointments", "departmentfield", "controls.reportcalendar", "groups", "providercalendar", "formeditor", "har", "dxlookupfield", "fsc", 
                "ubc", "externalclinicalinfo", "fmk", "clinicaltemplates", "tab", "episode", "encounterlauncher", "clientdata", "lda", 
                "macros", "reminders", "documentmanager", "antimepicker", "antimestrip", "flexibleimagetool", "findings", "treatmentplan", "tbpersonalization", 
                "control", "links", "mouse", "webintegration", "deviceeditor", "mdroeditor", "databasetime", "drugbugeditor", "patientlisteditors", 
                "containerstorage", "pregnancywheel", "gridactions", "rtfinstructions", "reprint", "smartsetscheckbox", "ordersnavigator", "manualbarcodeentry", "studymonitor", 
                "pushnotifications", "expandablespan", "tokencommand", "progressbar", "banners", "bookmark", "checkbox", "pagemode", "shape", 
                "smartphrase", "spellchecksettings", "multiselectlookup", "patientevents", "inlinehelp", "taskbubblecontrol", "timers", "collapsibletools", "attach", 
                "distributionschemes", "flags", "messagereport", "quickpicks", "folders", "commandexecution", "filterpanelgroupcontrol", "speechintegration", "switchboardskill", 
                "dropdownbutton", "lockmessage", "searchbar", "touchbutton", "cache", "trie", "useractionlog", "callout", "integrationbridge", 
                "spellcheck", "errormanagement", "viewport", "dashboarddistribution", "daterangecontrol", "incomingloads", "memberinquiry", "calendar", "testtoolbar", 
                "htmltest", "tableswitchtest", "typescript", "typescriptutil", "userrecordtest", "dateentry", "textfield", "moredependentscripts", "widget", 
                "admin.bedplanning", "patientcontextsetup", "admin.transfercenter", "facilitysetup", "regionsetup", "admin.unitmanagement", "unitmanageradmin", "admissions", "censuslogs", 
                "evsadministration", "logisticsadmin", "accountselection", "staffedbeds", "workflows.common", "workflows.loa", "sections", "facility", "duplicatechecking.administration", 
                "identifiers.administration", "patientcompare", "createfields", "searchfields", "searchresults", "charttracking.base", "multiple", "newoptionwizard", "chartcentral", 
                "deficiencies", "contactsummary", "financialassistance", "trackers", "treeworkflow.scform", "warnings", "workflowmanager", "indications", "travelscreening", 
                "tags", "triage", "visit", "admin.costcenterassignment", "chargedxassociation", "serviceareas", "dxlookup", "codelookup", "itemdetail", 
                "tools.cdm", "workqueues.list", "properties", "adjustmentposting", "administration.buildhelper", "administration.providerpulse", "immunization", "reviewreportviewer", "admin.procmacro", 
                "implantexplant", "leadassessment", "leadprovider", "dynamiclists", "participant", "happytogetherlabresults", "registry.abstractor", "registry.console", "anesthesialateselect", 
                "administration.reportconfig", "administration.shapeedit", "reporting.metrics", "exam", "genomics", "var", "cycles", "stimulationsummary", "trove", 
                "eventtimelineeditor", "taskmanagement", "barcoding", "hoverbubble", "bedtracedisplaybarview", "graphview", "tableview", "adminform", "patientreminderlists", 
                "screening", "assignteams", "misc", "casetype", "workbench", "protocol", "casebuilder", "tabs", "procedurecatalog", 
                "questionnaires", "protocoleditor", "admin.barcodingconfig", "admin.charging", "chargecodetable", "admin.prefcardssubstitution", "admin.serentry", "caseinformation", "generalinfo", 
                "patienttracking", "sharedcontrols", "patienttracking.visitmessaging", "controlledmedreview", "discontinueip", "editmultiple", "ordermanagement", "duplicateheldorders", "dischargereview", 
                "reviewhomemeds", "personalize", "searchsettings", "visitinfo", "injectionnavigator", "dispenseprep", "dispensequeue", "editorder", "studymedications", 
                "admin.readingmacroeditor", "rehab", "imageviewer", "basicinfo", "parentview", "quickactions", "sectiontemplates", "summarysection", "commenteditor", 
                "security.securityclasseditor", "fileexport", "accessibility", "categoryprovider", "launcherror", "postloginshellview", "preloginshellview", "allowlisteditor", "e2x", 
                "monitor", "customersearch", "assignments", "summaryreport", "prj", "qanotes", "bedside", "securepatientmessage", "parser", 
                "datalink", "metricqueryeditor", "configoverrides", "viewer", "rw", "reportrunprogress", "administration.automaticactions", "administration.vendor", "apclaims.entry", 
                "apcycle.bankreconciliation", "apcycle.hradefinition", "eligibility.coverage", "premiumaccountinquiry", "patientlookup.controls", "launchwithmultiselection", "otherbindables", "deficiencytracking.shared", "additionalmenutabs", 
                "astroturf", "audio", "binarymethod", "builddrift", "childviewcss", "extrainfo", "childviewshortcuts", "commandtesting", "chip", "valuecomparer",
                "vbjs", "ecfcdo", "autofilltesting", "temperaturefield", "updownfield", "epichttpcontext", "fonts", "gridsummary", "grouping", "getchildviewbehaviorearly",
                "preserveonhibernate", "hosthandshake", "availableinfolistener", "popuponly", "requestingviewdescriptor", "inlineeditable", "panemovementcustomizationleveltest",
                "multiplelaunchparameterstest", "multiplewindows", "passiveauthentication", "patientviewlauncher", "plugintest", "populateemptysegments", "primarykeybindables",
                "readonlyproperties", "resolvechildmismatch", "screenshot", "contactsearch", "secureviewtest", "sequencer", "shellskill", "shieldofjustice", "showmessagetest",
                "simplemultiselecttest", "skin", "themes", "tinymodals", "usersettingstest", "errorcases", "viewsizeposition", "webserver", "webserverconfig",
                "crypto", "domavenger"
            });
        }

        /// <summary>
        /// A list of words that can be combined to describe controllers and bindables, 
        /// for fast indexed storage.
        /// </summary>
        private static IdBijection<string> LoadDescriptorSegmentBijection()
        {
            // Same pattern as the path table, but over upper-case words, with "ITM" at array
            // position 0, "IT" at 1 and "ADT" at 2. Entries are looked up as whole strings, so
            // "IT" and "ITM" are distinct words and a prefix is not a match. Entries with
            // separators, such as "ON-CALL" or "MJC MENU", are each one word; a descriptor split
            // on hyphens or spaces would look up the pieces instead of that entry. "NULL" is the
            // four-letter string, so looking it up is an ordinary hit, unrelated to a null
            // reference. Whether lower-case input such as "itm" matches depends on IdBijection's
            // comparison, since the entries are stored in upper case. As with the path list,
            // appending keeps existing positions, while inserting or removing shifts every later
            // one.
            return new IdBijection<string>(new[]
            {
                "ITM", "IT", "ADT", "RPT", "ADMIN", "RW", "ES", "OR", "EDITOR", "MC", "EDIT", "RX", "MR", "AC", "EB",
                "AR", "HIM", "RIS", "IP", "REPORT", "HB", "PATIENT", "LOG", "REG", "AI", "TEMPLATE", "SECURITY",
                "ED", "CV", "ID", "E", "LAB", "LIST", "CENSUS", "CUSTOM", "WEB", "ENTRY", "CR", "ECL", "ROI",
                "BI", "CHG", "KL", "VIEW", "PACS", "CLASS", "TL", "WM", "SETTINGS", "FORCE", "CONFIG", "CSC", "SETUP",
                "REP", "WQ", "LINK", "CC", "WP", "SEC", "REVIEW", "STUDY", "SCHEDULE", "LOGISTICS", "RFL", "DOC",
                "MF", "ADM", "BED", "CT", "SEARCH", "CLM", "MANAGER", "PAT", "NEW", "HH", "CHART", "AUDIT", "MNU",
                "EW", "PROV", "DEF", "ONLY", "HSW", "MYCHART", "TABLE", "EVS", "MANAGEMENT", "TEST", "ROUTER",
                "CLAIMS", "ACTIVITY", "CASE", "PROVIDER", "ICON", "RULE", "ER", "SURGICAL", "VIEWER", "CENTER",
                "SUMMARY", "WSACT", "REDIRECTOR", "MACRO", "SYSTEM", "STATUS", "DEVICE", "HP", "CAMPAIGN", "BUILDER", "ORD", "MESSAGE", "MONITOR",
                "GROUP", "TRN", "LD", "PROD", "LOCATION", "PRINT", "TRANSFER", "STATION", "UNIT", "INV", "UCW", "IB",
                "COST", "UTL", "CM", "TASK", "FEE", "TOGGLE", "BLOCK", "ESTIMATES", "CLAIM", "MY", "WQLIST", "MAINT",
                "HOSPICE", "CONFIGURATION", "RESULT", "NETWORK", "BE", "VO", "HFL", "ACT", "BY", "EPT", "PULSE",
                "USER", "FULL", "PROC", "DEFS", "ERROR", "HOME", "RSH", "TOOL", "CRM", "STANDALONE", "RISQA",
                "INVENTORY", "PRINTER", "SELECTION", "CLINICAL", "ORDER", "DATA", "PLANNING", "MAP", "PMTPOST",
                "PT", "REQUEST", "CONSOLE", "TRACKING", "QUEUE", "BATCH", "SIGN", "WL", "DESK", "ASSOC",
                "AN", "SER", "TAB", "EXTCAL", "TESTER", "CREATE", "DC", "ACTION", "CHANGE", "TRACE", "ACCESS",
                "CONTACT", "STAFF", "PM", "CE", "SYS", "MPI", "PROFILE", "ADD", "DELETE", "BUILD", "APPTS",
                "OB", "EVENT", "LOOKUP", "ELIG", "DEPOSIT", "MGMT", "PAYMENT", "REFUND", "INCOMING", "EDI",
                "UPDATE", "DASHBOARD", "DISPENSE", "ORDERS", "QUICKENC", "ENTER", "PROCEDURE", "GEN", "REMIT",
                "RECON", "DISCHARGE", "INTAKE", "STATUSBOARD", "TRAIL", "FRONT", "CONTRACT", "CVQA", "EPICEARTH", "TDR",
                "EAF", "MAPPING", "SECCLASS", "GRP", "TYPE", "REGION", "CONTEXT", "SURGEON", "PREF", "CONV",
                "COMPASS", "GROUPS", "METRIC", "PPG", "COLUMN", "ICU", "DEP", "MSG", "TICKET", "WB", "EDU",
                "CALCULATOR", "LETTER", "STATISTICS", "BCA", "LOC", "ERRORS", "RECONCILIATION", "DB", "CHARGE",
                "AGING", "SCHED", "VARIABLE", "EXCEPTION", "CALENDAR", "TB", "COMMAND", "ARRIVAL", "EVENTS", "FORM",
                "DOWNTIME", "REDIR", "SVC", "ENROLLMENT", "CVG", "MERGE", "CHT", "REQ", "BILL", "MAIN", "BILLING",
                "ADV", "CASHDRAWER", "AGENT", "VN", "CAP", "POST", "REDIRECT", "VB", "JC", "RVW", "LABELS", "AND",
                "BULK", "VERIFY", "RESULTS", "ADMISSION", "ENC", "VISIT", "CATALOG", "UCL", "INFO", "ADJPOST",
                "HSPC", "REGISTRY", "HISTORY", "TRACKER", "WKLIST", "TRANSCRIPTIONIST", "WORKLIST", "NARRATOR",
                "UNOS", "NCR", "CAPITATION", "PARAMETER", "DERIVATION", "PYR", "VBP", "SECURITYCLASSEDITOR", "UC",
                "FORMULA", "NORMALS", "PEAR", "VALIDATE", "PROGRAM", "IIT", "NAVIGATOR", "BEN", "ASSIGNMENT",
                "AREA", "PRICING", "CTM", "FORMEDITOR", "COMPLICATION", "SA", "RELEASE", "POSITIONINGDEVICES",
                "INSTRUMENTS", "ANESTHEQUIP", "EQUIPMENTS", "ROOMS", "ANESTHSTAFF", "GLOBAL", "COMPARISON", "CARDS",
                "PLS", "GATEWAY", "GENERATION", "BACKFILL", "GENERAL", "DEPEND", "VALIDATION", "FMT", "EXT",
                "NOTIFICATION", "BROADCAST", "SHARED", "HYPERSPACE", "EMP", "MODE", "RWB", "COMPARE", "CONTENT",
                "COURIER", "PRINTOUT", "ON-CALL", "UTILITY", "LKN", "COL", "FLOWSHEET", "PROSPECTIVE", "CI",
                "SET", "SMARTTOOLS", "RTF", "SMARTPHRASE", "ST", "LOGIN", "ASSIGN", "QUESTIONNAIRES", "MULTI",
                "HSWEB", "PREFS", "DSA", "QUESTION", "WORKFLOW", "OT", "PLAN", "MAINTENANCE", "ACCTMERGE", "LAS",
                "QUERY", "DOCUMENTS", "UNLINK", "PROCEDURAL", "IMG", "RECENT", "DETAIL", "SI", "AP", "SERVICE",
                "INSPECTION", "CLEANING", "TRANSPORTER", "CONFIRMATION", "OCCUPANCY", "FLOW", "MISCELLANEOUS",
                "DETAILS", "TIMES", "PRODUCTIVITY", "EAR", "IDENTITY", "RUN", "NCC", "TX", "TIMELOG", "FOLWQ",
                "UTILIZATION", "EXPLORER", "CASES", "IMP", "SUPPLY", "A0C", "INTERFACE", "CODE", "ERR", "REF",
                "MESSAGES", "REASSIGN", "PATTERN", "COPY", "DEPT", "APPT", "WAITLIST", "DEPTAPPTS", "ASST",
                "COMMANDCENTER", "CLN", "TECHNICIAN", "ADMSN", "LOA", "OF", "RES", "ACC", "TRANSPORT", "PATIENTS",
                "FILE", "MEM", "QUICK", "MULT", "CHECKOUT", "CENTRAL", "FRONTEND", "CHGENTRY", "INQUIRY", "RR",
                "RUNS", "EXPORT", "REIMBURSEMENT", "KLM", "IJB", "GDH", "CLW", "PEER", "ITEM", "CHECK", "CART",
                "INTERVENTION", "ENCOUNTER", "RESEARCH", "ADDENDUM", "LABELPRINT", "CAREPLAN", "SELECT", "COVERED",
                "NON", "SPOC", "BEREAVEMENT", "AFIB", "FOLLOWUP", "CATHPCI", "SNAPBOARD", "PRIORS", "REL", "PROTOCOL",
                "TECHNOLOGIST", "HELPABOUT", "DICTIONARY", "CARDIOLOGIST", "TRANSCRIPTION", "TRACK", "POPUP",
                "ANCILLARY", "FILM", "LABVISIT", "WORKQUEUES", "UNITCHGENTRY", "ACCT", "GUARINQ", "PATIENTINQ",
                "HOLD", "POOL", "TCKT", "ROUTE", "OPTIMIZER", "HC", "VOADMIN", "POC", "DIAGNOSIS", "AUTHCERT",
                "ROC", "OASIS", "CS", "CONTAINER", "STORAGE", "SPECIMEN", "CONTAINERS", "OE", "DUPLICATE", "AL",
                "FOLLOW", "UP", "WORK", "SW", "OUTSTANDING", "PACKING", "RECEIVING", "RE", "ROUTING", "SENDOUT",
                "BENCH", "CALL", "IMMUNIZATIONS", "WC", "REMINDERS", "HOTKEY", "TELEPHONE", "REFILL", "LETTERS",
                "MEDIAMGR", "MIDMARK", "VISITS", "MAXVP", "SHIPMENT", "SHIP", "TRIG", "FILL", "RETURN", "PREPARATION",
                "DISP", "CHECKING", "COMPOUNDING", "REPACKAGING", "MEDS", "OPENCLOSE", "PHARMACY", "DOWN", "REPRINT",
                "BAG", "PSP", "ADJUDICATION", "BALANCE", "PURCHASING", "SHORTAGES", "LOT", "ADJUST", "BALLEVELS",
                "CYCLE", "COUNT", "RADIOLOGIST", "SAML", "MAGIC", "BUTTON", "DQ", "NO", "CREATNEW", "GUARSUMM",
                "DIRACCTOPERATION", "ANES", "BATCHLESS", "CASH", "CORR", "DEMAND", "STATEMENT", "BUNDLED", "EPISODES",
                "DENTALTRTPLNSELECT", "DENTAL", "BATCHMGR", "SPEC", "CHECKIN", "COMPLETION", "AUTHORIZATIONS",
                "PAYMENTS", "DISCLOSURES", "EXIT", "RECORD", "CREA", "CHTS", "PULL", "FILLED", "STAT", "PULLLIST",
                "INCOMP", "DISC", "INQ", "MANUAL", "TRANSACTION", "INC", "LOADS", "WEBQ", "LOAD", "PREAUTH", "SRC",
                "UNAUTH", "USR", "VIEWONLYREG", "FAMILY", "EMPI", "EXPECTED", "KJJC", "PENDING", "MT", "ADTQA", "QA",
                "HOMER", "CL", "DREAMS", "HOSP", "OUTPT", "PREADMISSION", "VIEWONLYADM", "SWAP", "OUT", "RET",
                "REPRINTS", "SUM", "TEMP", "IDENTIFY", "DISMISS", "ASSESSMENT", "DELIVERY", "NBUPD", "SPLIT", "LOS", "ACTIVATION",
                "STAFFED", "BEDS", "BEDBOARD", "FLIGHT", "INS", "FIN", "OBS", "GREASEBOARD", "SXS", "KIOSK", "REGISTRATION",
                "VIEWSCHED", "ARRIVALLIST", "STAFFDAILY", "CLASSROSTER", "FS", "WKGLANCE", "RECALLS", "PREREQS", "CONF",
                "RESCHEDAPPTS", "RECALL", "PREREQ", "INTERPSCHED", "MOVED", "SUMMARY5", "DEFAULTS", "VSTLIMITS", "MOVE",
                "MSGS", "EXCEPTIONS", "MASS", "CLOSURE", "UNITSCHED", "CLINIC", "HOURS", "OPERATION", "GUIDE", "INTERF",
                "COMPANION", "FREQ", "AIP", "USAGE", "DEFINITIONS", "AIF", "CATEGORY", "AIO", "BACKGROUND", "WS",
                "RESOLUTION", "PLANS", "AIS", "WORKQUEUE", "MONITORING", "OVERVIEW", "AIE", "STAFFING", "DELAYS",
                "COUNTS", "EQPINST", "ADDEND", "OTS", "TURNOVERS", "CNCLD", "OTA", "CONFIRM", "MASTRDLYSCHED",
                "POSTEDLOGS", "SRGNDLYSCHED", "SURGEQPSCHED", "SURGRESSCHED", "CRITICALNEEDS", "FORCASTDNEEDS",
                "LOGPOST", "ANALYTICS", "CAPTION", "DEFBATCH", "CLAIMEDIT", "RULES", "LAG", "HIST", "WQF",
                "WQMONITORING", "COLLECTION", "ENCFORMCTRL", "ADJTRACKING", "REV", "MAN", "FINANCIAL", "AUTOMATION",
                "DENIAL", "AGED", "PMTQUERY", "UNDERCHARGING", "UNDERPAYMENT", "CSH", "REC", "STS", "CD", "TIMING",
                "WAIT", "FIND", "ABNFOLLOWUPREPORT", "ABNREPORT", "SQL", "CAPACITY", "ADMIT", "PIVOT", "STATISTICAL",
                "REVLOC", "OCC", "SEX", "PP", "DEPINFO", "DECEASED", "PEND", "ADMITS", "BEDSTATUS", "HKPRODUCTIVITY",
                "TURNAROUND", "TIME", "ACCOMMODATION", "PATCLASS", "ACCTQUERY", "BUCKETQUERY", "TXQUERY", "PMTSUMM",
                "CHGSUMM", "EXECSUMM", "GLFLEXGRP", "DRA", "DASHBOARDS", "PG", "MEG", "DENIALQUERY", "DENIALLINEQUERY",
                "BDCQUERY", "USERPROD", "HAR", "HLB", "MED", "DI", "QC", "RI", "REQUISITION", "SINGLE", "EPTONLY",
                "INTERESTING", "UNSIGNED", "STUDIES", "CANCLDCASESREP", "PHYSDLYSCHED", "EXAMS", "TECH", "ROUTED",
                "REPORTS", "PATDOC", "IM", "AUTH", "HX", "OUTGOING", "INVALIDATED", "COMP", "SLICERDICER",
                "JUMPSTART", "EAS", "MISC", "DEBUG", "REFRESH", "BOARD", "TESTING", "PRICE", "ELECTRONIC", "PRINTED",
                "UNMERGE", "MARK", "CORRECTION", "PL", "SETTING", "CLINREF", "INBASKETCLASS", "LOTNUMBER", "NOSHOWLIST",
                "TITLE", "TOPIC", "POINT", "PREFERENCELISTEDITOR", "PREFSELECTOR", "PRINTERSTATUS", "THERAPY",
                "PATSERVICEAREA", "LINKING", "LRC", "CLIN", "SIDEBAR", "AFFECTED", "WORKFLOWS", "ENGINE", "DUAL",
                "EFQ", "TASKTEMPLATE", "CARE", "TXP", "AUTO", "INTTRACE", "DEST", "DECISIONTREE", "GRANT", "BEDSIDE",
                "DKI", "HOMEPAGE", "ENTERED", "HSUSER", "PEF", "RELEASENOTE", "ANNOUNCEMENT", "EXPLORE", "MORE",
                "SCHEDULING", "MOBILE", "BANNER", "SMARTLIST", "SMARTLINK", "SMARTPHRASES", "PASTE", "OPTIONS",
                "RICHTEXT", "ANALYZER", "SPELLOPTIONS", "SPELLDICTIONARIES", "USERDICTIONARIES", "SPELLSYSTEMOPTIONS",
                "SF", "PROCDOC", "TASKALERT", "SMARTSET", "PATHWAY", "OSQ", "HMRUNMONITOR", "AGL", "WEBINTEGRATION",
                "CAREPATH", "HPI", "ELEMENTS", "CNCPTLKUP", "GETSMART", "QM", "PROVIDERSEARCH", "PHONEBOOK", "WQADMIN",
                "INITIATECALL", "NT", "ADDFAMILYMEMBER", "AVATAR", "LDA", "LSD", "FILTER", "HANDOFF", "VISUALIZATION",
                "TOOLTIP", "VIZ", "TIMELINE", "BARCODE", "REMOVE", "REPLACE", "FILTERS", "ARRAY", "DT", "SPECS",
                "TRACKBOARD", "HOLDS", "REROUTE", "UNVERIFY", "PREGNANCY", "WHEEL", "AUDVIEWER", "PAF", "MENU", "IRS",
                "PCP", "FINDER", "SCHEDULER", "COMMCONCEPT", "I18N", "BILANG", "TRANSLATION", "WIZARD", "XORG",
                "E2XEDITOR", "LAUNCH", "PRINTOUTS", "IMPORT", "ALP", "SDK", "EXTRACT", "BGN", "EXAM", "END", "ALL",
                "MEMBER", "NULL", "COSMOS", "CONCEPT", "MAPMAIN", "CCH", "MIXED",
                "MJC MENU", "RECORDVIEWER", "SNAPSHOT", "ROLE", "SECURITYCLASSEDTIOR", "RV", "COGITO", "HCY",
                "DSHBD", "COMPONENT", "RESOURCE", "PROXY", "PROPERTY", "FIELD", "ORG", "LEVEL", "SWAPPER", "LINKAGE",
                "TAGS", "MET", "DM", "EXTDTARULEMANAGER", "CALC", "DATALINK", "PACKAGE", "CRITERIA", "DL", "EXEC",
                "PREEMPTIVE", "MODIFY", "DATABASE", "OBJECT", "CLARITY", "TBL", "MODEL", "BACKUP", "UPGRADE",
                "SCRIPT", "WIZ", "UPD", "ABSTRACTION", "INT", "REST", "BASIC", "UNRESTRICTED", "REQUESTER", "RTD",
                "RTM", "DOCUMENT", "SGR", "PRC", "SRCH", "ALG", "FINALIZATION", "BUBBLE", "TAG", "TERM", "UNIFIED",
                "ORT", "SAL", "BASE", "PROCS", "KEY", "PREFCARD", "SUBSTITUTION", "EQP", "ROOM", "COREPLENTRY",
                "IMPL", "IMPLANT", "TRAY", "BARCODING", "MASTER", "MARKUP", "FB", "TIMEOUT", "PASS", "LOCK",
                "SYSTEMDEFS", "BLKNOTIF", "ADHOC", "ATTACHMENTS", "SSD", "PB", "ABF", "IMAGE", "GIS", "HFS", "ATTRIBUTES",
                "CLIENT", "PROMOTIONEDIT", "FA", "GRID", "MODIFIER", "REVENUE", "ANESTHESIA", "DEPARTMENT", "SYSDEFS",
                "HFLEDITOR", "TASKS", "LAUNCHER", "MILESTONES", "TRIGGER", "HKR", "DAEMON", "HAAG", "MOB",
                "SECTOR", "SHIFT", "ALGORITHM", "PAS", "EXTERNAL", "ORGANIZATION", "EMPLOYER", "TROUBLESHOOT",
                "RXSPEC", "MA", "PCO", "SMARTADMIN", "RTE", "FILING", "INFISO", "INDEX", "CARD",
                "QUICKFILTER", "FILTERTYPEDEFINITION", "IMMUNIZATION", "EPISODE", "BH", "VCP", "DUPCLS", "CHECKLIST",
                "CHANGES", "FNA", "IDC", "MACHINE", "LEARNING", "IDP", "ICX", "SNSEDIT", "RTAEDIT",
                "EMPA", "RUNNER", "TRAINING", "DEFINTIONS", "RATING", "HDR", "LINKED", "TOGETHER", "SUITE", "TABLES",
                "LPT", "CUSTOMER", "NBA", "CTI", "HOSPITAL", "WORKSTATION", "FORMULARY", "ERX", "PACK", "DISPENSABLE",
                "NDC", "NDG", "COSTS", "MERCHANDISE", "METHOD", "BARCODES", "WIDGET", "PURCHASE", "WHOLESALER", "LOCATIONTREE",
                "SHORTAGE", "MIX", "RXIP", "JLB", "CHARTING", "REMINDER", "WORKSPACE", "LDF", "FACILITY",
                "OVQ", "MATERIAL", "OVT", "SECTION", "SMT", "SUBMITTER", "ANATOMY", "REVISE", "BDD", "LUME",
                "FINDING", "IPG", "ORQA", "BABY", "NAME", "INTRA", "KAL", "LAYOUT", "MACROS", "LENS", "IPROCHOME",
                "VIEWCONFIG", "WCCG", "ADJ", "ADJTABLE", "BENEFIT", "CFR", "TIER", "MOOP", "DED", "CDA",
                "PERF", "ORA", "CCE", "VENDOR", "QUESTIONNAIRE", "LRD", "BUGSY", "SYNDROME", "ESC", "OH",
                "BMT", "VBA", "MEASURE", "CONNECTION", "SDOH", "ECS",
                "CONTROL", "SENDER", "RANK", "DEV", "FDC", "CREATOR", "TEXT", "LINKER", "SITE", "TR", "MAIL", "NET",
                "ADMINISTRATION", "ACCOUNTS", "PAYABLE", "PREMIUM", "ADVANCED", "TREESTART",
                "QPA", "THIRD", "PARTY", "VEN", "ROOT", "RESPCLASS", "KI", "INSTRUMENTATION", "CSN", "BROWSER", "ALLOWLIST",
                "VALIDATOR", "DIALYSIS", "CW", "NCDR", "DEFINITION", "MRQA", "PRINTCLASS", "VISUAL", "PROBLEM",
                "SURVEYS", "TOOLBAR", "SHD", "LOOK", "FEEL", "ACCESSIBILITY", "CHALLENGE", "FACTOR", "BIO", "HELPDESKTOP",
                "INLINE", "HELP", "ERGONOMICS", "SESSION", "INFORMATION", "NAVIGATION", "KEYBOARD", "OVERLAY", "TIPS",
                "WHATS", "RAS",
                "CACHETEST",
                "SUPPORT",
                "INBASKET",
                "SYNOPSIS",
                "CLOSE",
                "STEMI",
                "EP",
                "SND",
                "HELPDESKMSG",
                "TOOLBOX",
                "IMPLANTS",
                "DVB",
                "HEMO",
                "JRM",
                "PHYSICIAN",
                "PERSONA",
                "MULTIPROVIDER",
                "SECURE",
                "XMPH",
                "SCHEDULEMSG",
                "LETTERMSG"
            });
        }
        #endregion
    }
}
