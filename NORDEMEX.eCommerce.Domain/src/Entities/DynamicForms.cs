/*
 * Models a form builder. FormTable holds a form, FormFieldsTable holds field definitions, and
 * FormFormFieldsTable links forms to fields through formId and fieldId, so one field can appear on
 * many forms. FormFieldValuesTable stores values entered for a field, and FormBuilderTableMap ties
 * a field onto a named table and column. Constructors start every child list empty, so links can
 * be added without null checks.
 */
using System;
using System.Collections.Generic;

namespace NORDEMEX.eCommerce.Domain.Entities
{
    /// <summary>
    /// The target table and column are plain strings in NORDEMEXTableName and
    /// NORDEMEXTableFiledName, so nothing here checks that they exist.
    /// </summary>
    public class FormBuilderTableMap : NORDEMEX.Common.Domain.Entity
    {
        public virtual string FormBuilderFieldName { get; set; }
        public virtual int FieldId { get; set; }
        public virtual string NORDEMEXTableFiledName { get; set; }
        public virtual string NORDEMEXTableName { get; set; }
        public virtual int FormId { get; set; }
        public virtual FormFieldsTable FormFieldsTable { get; set; }
    }

    public class FormFieldsTable : NORDEMEX.Common.Domain.Entity
    {
        /// <summary>
        /// All three child lists begin empty, so a new field can collect form links, values and
        /// mappings at once.
        /// </summary>
        public FormFieldsTable()
            : base()
        {
            FormFormFieldsTables = new List<FormFormFieldsTable>();
            FormFieldValuesTables = new List<FormFieldValuesTable>();
            FormBuilderTableMaps = new List<FormBuilderTableMap>();
        }
        public virtual string Label { get; set; }
        public virtual string Text { get; set; }
        public virtual string FieldType { get; set; }
        public virtual Boolean IsRequired { get; set; }
        public virtual int MaxChars { get; set; }
        public virtual string HoverText { get; set; }
        public virtual string Hint { get; set; }
        public virtual string SubLabel { get; set; }
        public virtual string Size { get; set; }
        public virtual string SelectedOption { get; set; }
        public virtual int Columns { get; set; }
        public virtual int Rows { get; set; }
        /// <summary>
        /// Options and Validation are single strings, so any list of choices or rules inside them
        /// is encoded by whatever writes them.
        /// </summary>
        public virtual string Options { get; set; }
        public virtual string Validation { get; set; }
        public virtual int DomId { get; set; }
        public virtual int Order { get; set; }
        /// <summary>
        /// MinimumAge and MaximumAge, like MinFilesizeInKb and MaxFilesizeInKb, are plain ints that
        /// default to 0 when unset; nothing here keeps the minimum at or below the maximum.
        /// </summary>
        public virtual int MinimumAge { get; set; }
        public virtual int MaximumAge { get; set; }
        public virtual string HelpText { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual int MaxFilesizeInKb { get; set; }
        public virtual string ValidFileExtensions { get; set; }
        public virtual int MinFilesizeInKb { get; set; }

        public virtual List<FormFormFieldsTable> FormFormFieldsTables { get; set; }
        public virtual List<FormFieldValuesTable> FormFieldValuesTables { get; set; }
        public virtual List<FormBuilderTableMap> FormBuilderTableMaps { get; set; }
    }

    public class FormFieldValuesTable : NORDEMEX.Common.Domain.Entity
    {
        public virtual int FieldId { get; set; }
        /// <summary>
        /// Several values can share one EntryId, which lets them be read back together as one
        /// entry.
        /// </summary>
        public virtual Guid EntryId { get; set; }
        public virtual string Value { get; set; }
        public virtual DateTime DateAdded { get; set; }

        public virtual FormFieldsTable FormFieldsTable { get; set; }
    }

    public class FormFormFieldsTable : NORDEMEX.Common.Domain.Entity
    {
        /// <summary>
        /// These lower-case keys name the two ends of the link, reached through FormTables and
        /// FormFieldsTable.
        /// </summary>
        public virtual int formId { get; set; }
        public virtual int fieldId { get; set; }

        public virtual FormTable FormTables { get; set; }
        public virtual FormFieldsTable FormFieldsTable { get; set; }
    }

    public class FormTable : NORDEMEX.Common.Domain.Entity
    {
        public FormTable()
            : base()
        {
            // FormFormFieldsTables starts empty, so a new form lists no fields until links are
            // added.
            FormFormFieldsTables = new List<FormFormFieldsTable>();
        }
        public virtual string Title { get; set; }
        public virtual string Slug { get; set; }
        public virtual string Status { get; set; }
        public virtual string ConfirmationMessage { get; set; }
        public virtual DateTime DateAdded { get; set; }
        public virtual string Theme { get; set; }
        public virtual string NotificationEmail { get; set; }

        public virtual List<FormFormFieldsTable> FormFormFieldsTables { get; set; }
    }

}
