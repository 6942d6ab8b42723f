namespace ZenriMex {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class GlobalResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal GlobalResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZenriMex.GlobalResources", typeof(GlobalResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static System.Drawing.Bitmap activer1 {
            get {
                object obj = ResourceManager.GetObject("activer1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap activer2 {
            get {
                object obj = ResourceManager.GetObject("activer2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap activer3 {
            get {
                object obj = ResourceManager.GetObject("activer3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap activer4 {
            get {
                object obj = ResourceManager.GetObject("activer4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap activer5 {
            get {
                object obj = ResourceManager.GetObject("activer5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap administraties_blauw {
            get {
                object obj = ResourceManager.GetObject("administraties_blauw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap administraties_wit {
            get {
                object obj = ResourceManager.GetObject("administraties_wit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap afsluiten_blauw {
            get {
                object obj = ResourceManager.GetObject("afsluiten_blauw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap afsluiten_wit {
            get {
                object obj = ResourceManager.GetObject("afsluiten_wit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon basisicon14 {
            get {
                object obj = ResourceManager.GetObject("basisicon14", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap budget_blauw {
            get {
                object obj = ResourceManager.GetObject("budget_blauw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap budget_wit {
            get {
                object obj = ResourceManager.GetObject("budget_wit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap check {
            get {
                object obj = ResourceManager.GetObject("check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap consolidatie_blauw {
            get {
                object obj = ResourceManager.GetObject("consolidatie_blauw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap consolidatie_wit {
            get {
                object obj = ResourceManager.GetObject("consolidatie_wit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap dakjeomhoog {
            get {
                object obj = ResourceManager.GetObject("dakjeomhoog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap delete {
            get {
                object obj = ResourceManager.GetObject("delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap error {
            get {
                object obj = ResourceManager.GetObject("error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap geenlicentie3 {
            get {
                object obj = ResourceManager.GetObject("geenlicentie3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap geenlicentie4 {
            get {
                object obj = ResourceManager.GetObject("geenlicentie4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap geenlicentie5 {
            get {
                object obj = ResourceManager.GetObject("geenlicentie5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap geenlicentiebutton {
            get {
                object obj = ResourceManager.GetObject("geenlicentiebutton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon Cyneto {
            get {
                object obj = ResourceManager.GetObject("Cyneto", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_activer1 {
            get {
                object obj = ResourceManager.GetObject("cyneto_activer1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_activer2 {
            get {
                object obj = ResourceManager.GetObject("cyneto_activer2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_activer3 {
            get {
                object obj = ResourceManager.GetObject("cyneto_activer3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_activer4 {
            get {
                object obj = ResourceManager.GetObject("cyneto_activer4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_activer5 {
            get {
                object obj = ResourceManager.GetObject("cyneto_activer5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_geenlicentie3 {
            get {
                object obj = ResourceManager.GetObject("cyneto_geenlicentie3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_geenlicentie4 {
            get {
                object obj = ResourceManager.GetObject("cyneto_geenlicentie4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_geenlicentie5 {
            get {
                object obj = ResourceManager.GetObject("cyneto_geenlicentie5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_geenlicentiebutton {
            get {
                object obj = ResourceManager.GetObject("cyneto_geenlicentiebutton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_grijsbutton {
            get {
                object obj = ResourceManager.GetObject("cyneto_grijsbutton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_image_internet {
            get {
                object obj = ResourceManager.GetObject("cyneto_image_internet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_nonactive1 {
            get {
                object obj = ResourceManager.GetObject("cyneto_nonactive1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_nonactive2 {
            get {
                object obj = ResourceManager.GetObject("cyneto_nonactive2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_nonactive3 {
            get {
                object obj = ResourceManager.GetObject("cyneto_nonactive3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_nonactive4 {
            get {
                object obj = ResourceManager.GetObject("cyneto_nonactive4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_nonactive5 {
            get {
                object obj = ResourceManager.GetObject("cyneto_nonactive5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_oranjebutton {
            get {
                object obj = ResourceManager.GetObject("cyneto_oranjebutton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_remoteSupport {
            get {
                object obj = ResourceManager.GetObject("cyneto_remoteSupport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_rollover1 {
            get {
                object obj = ResourceManager.GetObject("cyneto_rollover1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_rollover2 {
            get {
                object obj = ResourceManager.GetObject("cyneto_rollover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_rollover3 {
            get {
                object obj = ResourceManager.GetObject("cyneto_rollover3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_rollover4 {
            get {
                object obj = ResourceManager.GetObject("cyneto_rollover4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_rollover5 {
            get {
                object obj = ResourceManager.GetObject("cyneto_rollover5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_Symbol_Check {
            get {
                object obj = ResourceManager.GetObject("cyneto_Symbol_Check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_Symbol_Delete {
            get {
                object obj = ResourceManager.GetObject("cyneto_Symbol_Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_Symbol_Error {
            get {
                object obj = ResourceManager.GetObject("cyneto_Symbol_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_Symbol_Help {
            get {
                object obj = ResourceManager.GetObject("cyneto_Symbol_Help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_Symbol_Information {
            get {
                object obj = ResourceManager.GetObject("cyneto_Symbol_Information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyneto_Symbol_Refresh {
            get {
                object obj = ResourceManager.GetObject("cyneto_Symbol_Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap grijsbutton {
            get {
                object obj = ResourceManager.GetObject("grijsbutton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap handleiding_blauw {
            get {
                object obj = ResourceManager.GetObject("handleiding_blauw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap handleiding_wit {
            get {
                object obj = ResourceManager.GetObject("handleiding_wit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap hulpopafstand_blauw {
            get {
                object obj = ResourceManager.GetObject("hulpopafstand_blauw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap hulpopafstand_wit {
            get {
                object obj = ResourceManager.GetObject("hulpopafstand_wit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image__warning_stripes {
            get {
                object obj = ResourceManager.GetObject("image__warning_stripes", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_administratie {
            get {
                object obj = ResourceManager.GetObject("image_administratie", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_afsluiten {
            get {
                object obj = ResourceManager.GetObject("image_afsluiten", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_asterisk {
            get {
                object obj = ResourceManager.GetObject("image_asterisk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_browse_files {
            get {
                object obj = ResourceManager.GetObject("image_browse_files", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_browse_images {
            get {
                object obj = ResourceManager.GetObject("image_browse_images", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_budget {
            get {
                object obj = ResourceManager.GetObject("image_budget", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_consolideren {
            get {
                object obj = ResourceManager.GetObject("image_consolideren", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_delete {
            get {
                object obj = ResourceManager.GetObject("image_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_down {
            get {
                object obj = ResourceManager.GetObject("image_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_help {
            get {
                object obj = ResourceManager.GetObject("image_help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_ingeklapt {
            get {
                object obj = ResourceManager.GetObject("image_ingeklapt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_instellingen {
            get {
                object obj = ResourceManager.GetObject("image_instellingen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_internet {
            get {
                object obj = ResourceManager.GetObject("image_internet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_journaliseren {
            get {
                object obj = ResourceManager.GetObject("image_journaliseren", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_left_arrow {
            get {
                object obj = ResourceManager.GetObject("image_left_arrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_menu {
            get {
                object obj = ResourceManager.GetObject("image_menu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_menuopenen {
            get {
                object obj = ResourceManager.GetObject("image_menuopenen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_menusluiten {
            get {
                object obj = ResourceManager.GetObject("image_menusluiten", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_modify {
            get {
                object obj = ResourceManager.GetObject("image_modify", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_phone {
            get {
                object obj = ResourceManager.GetObject("image_phone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_rapport {
            get {
                object obj = ResourceManager.GetObject("image_rapport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_rubriceren {
            get {
                object obj = ResourceManager.GetObject("image_rubriceren", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_uitgeklapt {
            get {
                object obj = ResourceManager.GetObject("image_uitgeklapt", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap image_up {
            get {
                object obj = ResourceManager.GetObject("image_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap instellingen_blauw {
            get {
                object obj = ResourceManager.GetObject("instellingen_blauw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap instellingen_wit {
            get {
                object obj = ResourceManager.GetObject("instellingen_wit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap journaalposten_blauw {
            get {
                object obj = ResourceManager.GetObject("journaalposten_blauw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap journaalposten_wit {
            get {
                object obj = ResourceManager.GetObject("journaalposten_wit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap loep {
            get {
                object obj = ResourceManager.GetObject("loep", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap min {
            get {
                object obj = ResourceManager.GetObject("min", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap modify {
            get {
                object obj = ResourceManager.GetObject("modify", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap nonactive1 {
            get {
                object obj = ResourceManager.GetObject("nonactive1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap nonactive2 {
            get {
                object obj = ResourceManager.GetObject("nonactive2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap nonactive3 {
            get {
                object obj = ResourceManager.GetObject("nonactive3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap nonactive4 {
            get {
                object obj = ResourceManager.GetObject("nonactive4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap nonactive5 {
            get {
                object obj = ResourceManager.GetObject("nonactive5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon Open {
            get {
                object obj = ResourceManager.GetObject("Open", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon OpenDir {
            get {
                object obj = ResourceManager.GetObject("OpenDir", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap oranjebutton {
            get {
                object obj = ResourceManager.GetObject("oranjebutton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap rapportage_blauw {
            get {
                object obj = ResourceManager.GetObject("rapportage_blauw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap rapportage_wit {
            get {
                object obj = ResourceManager.GetObject("rapportage_wit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap remoteSupport {
            get {
                object obj = ResourceManager.GetObject("remoteSupport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap rollover1 {
            get {
                object obj = ResourceManager.GetObject("rollover1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap rollover2 {
            get {
                object obj = ResourceManager.GetObject("rollover2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap rollover3 {
            get {
                object obj = ResourceManager.GetObject("rollover3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap rollover4 {
            get {
                object obj = ResourceManager.GetObject("rollover4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap rollover5 {
            get {
                object obj = ResourceManager.GetObject("rollover5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap rubricering_blauw {
            get {
                object obj = ResourceManager.GetObject("rubricering_blauw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap rubricering_wit {
            get {
                object obj = ResourceManager.GetObject("rubricering_wit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon setu1 {
            get {
                object obj = ResourceManager.GetObject("setu1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Icon Symbol_Add {
            get {
                object obj = ResourceManager.GetObject("Symbol_Add", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Symbol_Check {
            get {
                object obj = ResourceManager.GetObject("Symbol_Check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Symbol_Delete {
            get {
                object obj = ResourceManager.GetObject("Symbol_Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Symbol_Error {
            get {
                object obj = ResourceManager.GetObject("Symbol_Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Symbol_Help {
            get {
                object obj = ResourceManager.GetObject("Symbol_Help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Symbol_Information {
            get {
                object obj = ResourceManager.GetObject("Symbol_Information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Symbol_Refresh {
            get {
                object obj = ResourceManager.GetObject("Symbol_Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Icon Symbol_Restricted {
            get {
                object obj = ResourceManager.GetObject("Symbol_Restricted", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        public static System.Drawing.Bitmap telefoon_blauw {
            get {
                object obj = ResourceManager.GetObject("telefoon_blauw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap telefoon_wit {
            get {
                object obj = ResourceManager.GetObject("telefoon_wit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap terug_blauw {
            get {
                object obj = ResourceManager.GetObject("terug_blauw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap verkenner {
            get {
                object obj = ResourceManager.GetObject("verkenner", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Verwijderen {
            get {
                object obj = ResourceManager.GetObject("Verwijderen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap wittebutton {
            get {
                object obj = ResourceManager.GetObject("wittebutton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
