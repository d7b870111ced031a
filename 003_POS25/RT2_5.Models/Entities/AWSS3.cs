/*
 * Maps a stored set of Amazon S3 settings (bucket name, access key pair, two flags and the owning
 * CompanyCode) onto typed properties through the IdeaBlade persistence layer. The abstract base
 * declares one static EntityColumn descriptor per column and wraps each in a property that reads
 * with GetColumnValue and writes with SetColumnValue. The concrete class adds only a constructor.
 * Both constructors are protected and take a DataRowBuilder, so outside code cannot create an
 * instance with new.
 */
using System;
using System.Data;
using IdeaBlade.Persistence;

namespace RT2_5.Models
{
    public abstract class AWSS3DataRow : Entity
    {
        /// <summary>
        /// Every descriptor names typeof(AWSS3), the concrete subclass, so the column metadata is
        /// tied to the type that is actually instantiated. Id is the only column built with the
        /// extra true argument.
        /// </summary>
        public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(AWSS3), "Id", typeof(long), true);
        public static readonly EntityColumn CompanyCodeEntityColumn = new EntityColumn(typeof(AWSS3), "CompanyCode", typeof(long));
        public static readonly EntityColumn AccessKeyEntityColumn = new EntityColumn(typeof(AWSS3), "AccessKey", typeof(string));
        public static readonly EntityColumn IsDefaultEntityColumn = new EntityColumn(typeof(AWSS3), "IsDefault", typeof(bool));
        public static readonly EntityColumn S3BucketNameEntityColumn = new EntityColumn(typeof(AWSS3), "S3BucketName", typeof(string));
        public static readonly EntityColumn SecretAccessKeyEntityColumn = new EntityColumn(typeof(AWSS3), "SecretAccessKey", typeof(string));
        public static readonly EntityColumn UseTheseCredentialsEntityColumn = new EntityColumn(typeof(AWSS3), "UseTheseCredentials", typeof(bool));

        protected AWSS3DataRow(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }

        /// <summary>
        /// No property keeps a field of its own. The value lives in the underlying row, so each
        /// read and write passes straight through the matching column descriptor above.
        /// </summary>
        public long Id { get { return GetColumnValue<long>(IdEntityColumn); } set { SetColumnValue(IdEntityColumn, value); } }
        public long CompanyCode { get { return GetColumnValue<long>(CompanyCodeEntityColumn); } set { SetColumnValue(CompanyCodeEntityColumn, value); } }
        public string AccessKey { get { return GetColumnValue<string>(AccessKeyEntityColumn); } set { SetColumnValue(AccessKeyEntityColumn, value); } }
        public bool IsDefault { get { return GetColumnValue<bool>(IsDefaultEntityColumn); } set { SetColumnValue(IsDefaultEntityColumn, value); } }
        public string S3BucketName { get { return GetColumnValue<string>(S3BucketNameEntityColumn); } set { SetColumnValue(S3BucketNameEntityColumn, value); } }
        public string SecretAccessKey { get { return GetColumnValue<string>(SecretAccessKeyEntityColumn); } set { SetColumnValue(SecretAccessKeyEntityColumn, value); } }
        public bool UseTheseCredentials { get { return GetColumnValue<bool>(UseTheseCredentialsEntityColumn); } set { SetColumnValue(UseTheseCredentialsEntityColumn, value); } }
    }

    public class AWSS3 : AWSS3DataRow
    {
        protected AWSS3(DataRowBuilder rowBuilder)
            : base(rowBuilder)
        {
        }
    }
}
