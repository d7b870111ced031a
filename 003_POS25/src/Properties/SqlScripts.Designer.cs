namespace POS2_5.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.14.0.0")]
    internal sealed partial class SqlScripts : global::System.Configuration.ApplicationSettingsBase {
        
        private static SqlScripts defaultInstance = ((SqlScripts)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new SqlScripts())));
        
        public static SqlScripts Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"DECLARE @newId bigint
DECLARE @name varchar(50) = '{0}'
DECLARE @group bigint = {1}
	SELECT @newId = NextId FROM CompanySequenceNum WHERE Name = @name AND CompanyCode = @group;
	IF @newId IS NULL
	BEGIN
		--Create record for Name and Group
		INSERT INTO CompanySequenceNum (CompanyCode, Name, NextId)
		VALUES (@group, @name, 1000)
		SELECT @newId = NextId FROM CompanySequenceNum WHERE Name = @name AND CompanyCode = @group;
	END
	DECLARE @nextId bigint
	SELECT @nextId = @newId + 1;
	UPDATE CompanySequenceNum SET NextId = @nextId WHERE Name = @name AND CompanyCode = @group;
	SELECT @newId;")]
        public string CompanyWideNextId {
            get {
                return ((string)(this["CompanyWideNextId"]));
            }
            set {
                this["CompanyWideNextId"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"DECLARE @newId bigint
DECLARE @name varchar(50) = '{0}'
DECLARE @group bigint = {1}
	SELECT @newId = NextId FROM InvGroupSequenceNum WHERE Name = @name AND InvGroupId = @group;
	IF @newId IS NULL
	BEGIN
		--Create record for Name and Group
		INSERT INTO InvGroupSequenceNum (InvGroupId, Name, NextId)
		VALUES (@group, @name, 1000)
		SELECT @newId = NextId FROM InvGroupSequenceNum WHERE Name = @name AND InvGroupId = @group;
	END
	DECLARE @nextId bigint
	SELECT @nextId = @newId + 1;
	UPDATE InvGroupSequenceNum SET NextId = @nextId WHERE Name = @name AND InvGroupId = @group;
	SELECT @newId;")]
        public string InvGroupNextId {
            get {
                return ((string)(this["InvGroupNextId"]));
            }
            set {
                this["InvGroupNextId"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"DECLARE @newId bigint
DECLARE @companycode bigint = {0}

	SELECT @newId = NextSKU FROM NextSKUSequence WHERE CompanyCode = @companycode;
	IF @newId IS NULL
	BEGIN
		--Create record for Name and Group
		INSERT INTO NextSKUSequence (CompanyCode, NextSKU)
		VALUES (@companycode, 1000)
		SELECT @newId = NextSKU FROM NextSKUSequence WHERE CompanyCode = @companycode;
	END
	DECLARE @nextId bigint
	SELECT @nextId = @newId + 1;
	UPDATE NextSKUSequence SET NextSKU = @nextId WHERE CompanyCode = @companycode;
	SELECT @newId;
")]
        public string NextSKUSequence {
            get {
                return ((string)(this["NextSKUSequence"]));
            }
            set {
                this["NextSKUSequence"] = value;
            }
        }
    }
}
