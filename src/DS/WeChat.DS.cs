namespace WeChat.DS {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSession")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DataSession : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class SessionsDataTable : global::System.Data.TypedTableBase<SessionsRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                // Every local starts as null. The streams must be declared outside the try so that
                // the finally block can see them.
                global::System.Xml.Schema.XmlSchemaComplexType type1 = default(global::System.Xml.Schema.XmlSchemaComplexType);
                global::System.Xml.Schema.XmlSchemaSequence sequence1 = default(global::System.Xml.Schema.XmlSchemaSequence);
                DataSession ds1 = default(DataSession);
                global::System.Xml.Schema.XmlSchemaAny any1 = default(global::System.Xml.Schema.XmlSchemaAny);
                global::System.Xml.Schema.XmlSchemaAny any2 = default(global::System.Xml.Schema.XmlSchemaAny);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = default(global::System.Xml.Schema.XmlSchemaAttribute);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = default(global::System.Xml.Schema.XmlSchemaAttribute);
                global::System.Xml.Schema.XmlSchema schema1 = default(global::System.Xml.Schema.XmlSchema);
                global::System.IO.MemoryStream stream1 = default(global::System.IO.MemoryStream);
                global::System.IO.MemoryStream stream2 = default(global::System.IO.MemoryStream);
                global::System.Collections.IEnumerator enumerator1 = default(global::System.Collections.IEnumerator);
                type1 = new global::System.Xml.Schema.XmlSchemaComplexType();
                sequence1 = new global::System.Xml.Schema.XmlSchemaSequence();
                // This instance is used only to read its Namespace and its serializable schema. No
                // rows are ever put into it.
                ds1 = new DataSession();
                any1 = new global::System.Xml.Schema.XmlSchemaAny();
                // The first wildcard allows any number of elements from the XML Schema namespace,
                // which is how an inline schema is carried. Lax means such elements are validated
                // only when a definition for them is known.
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                // For MaxOccurs, decimal.MaxValue stands for unbounded.
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence1.Items.Add(any1);
                any2 = new global::System.Xml.Schema.XmlSchemaAny();
                // The second wildcard requires exactly one diffgram element, since MinOccurs is 1
                // and MaxOccurs is left at its default of 1.
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence1.Items.Add(any2);
                type1.Particle = sequence1;
                attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // Fixed values mean an instance document must carry exactly this namespace and
                // table type name.
                attribute1.FixedValue = ds1.Namespace;
                type1.Attributes.Add(attribute1);
                attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                // This string must equal the table class name. Renaming the class without changing
                // it breaks the match.
                attribute2.FixedValue = "SessionsDataTable";
                type1.Attributes.Add(attribute2);
                schema1 = ds1.GetSchemaSerializable();
                // Only schemas already under the same target namespace are candidates. If there
                // are none, the comparison is skipped and schema1 is added directly.
                if (xs.Contains(schema1.TargetNamespace)) {
                    stream1 = new global::System.IO.MemoryStream();
                    stream2 = new global::System.IO.MemoryStream();
                    try {
                        // schema1 is written out once. Each candidate is then written into stream2
                        // so that the two byte streams can be compared.
                        schema1.Write(stream1);
                        enumerator1 = xs.Schemas(schema1.TargetNamespace).GetEnumerator();
                        while (enumerator1.MoveNext()) {
                            global::System.Xml.Schema.XmlSchema current = ((global::System.Xml.Schema.XmlSchema)(enumerator1.Current));
                            // Truncating to zero also moves the position back to zero. Without
                            // this, a longer earlier candidate would leave trailing bytes, and the
                            // next Write would go after the old content.
                            stream2.SetLength(0);
                            current.Write(stream2);
                            // The length check is a cheap first filter, because streams of
                            // different length cannot have the same bytes. It also means stream2
                            // never runs out before stream1 in the loop below.
                            if ((stream1.Length == stream2.Length)) {
                                // Write leaves both positions at the end, so they must be rewound
                                // before reading byte by byte.
                                stream1.Position = 0;
                                stream2.Position = 0;
                                // Each pass reads one byte from each stream. The loop stops at the
                                // first unequal pair or when stream1 is used up.
                                while (((stream1.Position != stream1.Length) 
                                            && (stream1.ReadByte() == stream2.ReadByte()))) {
                                }
                                // Reaching the end of stream1 counts as a match. The type is
                                // returned without adding schema1, and the finally block still
                                // closes both streams.
                                if ((stream1.Position == stream1.Length)) {
                                    return type1;
                                }
                            }
                        }
                    }
                    finally {
                        // Both streams are closed on every way out of the try, including the early
                        // return on a match.
                        if ((stream1 != null)) {
                            stream1.Close();
                        }
                        if ((stream2 != null)) {
                            stream2.Close();
                        }
                    }
                }
                // This is reached when the namespace was absent or no candidate matched byte for
                // byte.
                xs.Add(schema1);
                return type1;
            }
            
            #pragma warning disable 1591
            
            /// <summary>
            /// Each helper below takes its operands as object and casts them to the exact type it
            /// needs. An argument of another type throws InvalidCastException at the cast.
            /// NoInlining keeps every helper a real call.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void EnsureSchemaInitialized() {
                global::App.Bootstrap.Loader.Warmup();
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetResourceString(int b) {
                return global::StringResources.StringTable.GetString(((b)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetTableName(object b, object c) {
                ((global::System.Data.DataTable)(b)).TableName = ((string)(c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void BeginTableInit(object b) {
                ((global::System.Data.DataTable)(b)).BeginInit();
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void EndTableInit(object b) {
                ((global::System.Data.DataTable)(b)).EndInit();
            }
            
            /// <summary>
            /// Returns a constant. NoInlining stops the JIT from folding the call away at the call
            /// site.
            /// </summary>
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool IsAlwaysTrue() {
                return true;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool IsAlwaysFalse() {
                return false;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetTableName(object b) {
                return ((global::System.Data.DataTable)(b)).TableName;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool GetTableCaseSensitive(object b) {
                // Unless set explicitly, a table's CaseSensitive follows its DataSet.
                return ((global::System.Data.DataTable)(b)).CaseSensitive;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetTableDataSet(object b) {
                return ((global::System.Data.DataTable)(b)).DataSet;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool GetDataSetCaseSensitive(object b) {
                return ((global::System.Data.DataSet)(b)).CaseSensitive;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetTableCaseSensitive(object b, bool c) {
                ((global::System.Data.DataTable)(b)).CaseSensitive = ((c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetTableLocale(object b) {
                // Unless set explicitly, a table's Locale follows its DataSet.
                return ((global::System.Data.DataTable)(b)).Locale;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetDataSetLocale(object b) {
                return ((global::System.Data.DataSet)(b)).Locale;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool IsDifferentString(object b, object c) {
                // String inequality here compares values with ordinal rules, not references. Two
                // nulls count as equal, while null and "" count as different.
                return ((string)(b) != (string)(c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetTableLocale(object b, object c) {
                ((global::System.Data.DataTable)(b)).Locale = ((global::System.Globalization.CultureInfo)(c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetTableNamespace(object b) {
                return ((global::System.Data.DataTable)(b)).Namespace;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetDataSetNamespace(object b) {
                return ((global::System.Data.DataSet)(b)).Namespace;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetTableNamespace(object b, object c) {
                ((global::System.Data.DataTable)(b)).Namespace = ((string)(c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetTablePrefix(object b) {
                return ((global::System.Data.DataTable)(b)).Prefix;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetTablePrefix(object b, object c) {
                ((global::System.Data.DataTable)(b)).Prefix = ((string)(c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetTableMinimumCapacity(object b) {
                // The default MinimumCapacity is 50. The value only sets how much row storage is
                // reserved up front and does not limit the row count.
                return ((global::System.Data.DataTable)(b)).MinimumCapacity;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetTableMinimumCapacity(object b, int c) {
                ((global::System.Data.DataTable)(b)).MinimumCapacity = ((c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetTableRows(object b) {
                return ((global::System.Data.DataTable)(b)).Rows;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int GetCollectionCount(object b) {
                // The cast accepts row, column, table and constraint collections alike, since they
                // share this base class.
                return ((global::System.Data.InternalDataCollectionBase)(b)).Count;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetRowAt(object b, int c) {
                // An index outside 0 to Count - 1 throws IndexOutOfRangeException.
                return ((global::System.Data.DataRowCollection)(b))[((c))];
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object CombineDelegates(object b, object c) {
                // If either operand is null, the other one is returned, and two nulls give null.
                return global::System.Delegate.Combine(((global::System.Delegate)(b)), ((global::System.Delegate)(c)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object RemoveDelegate(object b, object c) {
                // Only the last occurrence of c is removed. Removing the only handler gives null,
                // and a handler that is not in the list leaves b unchanged.
                return global::System.Delegate.Remove(((global::System.Delegate)(b)), ((global::System.Delegate)(c)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AddRow(object b, object c) {
                ((global::System.Data.DataRowCollection)(b)).Add(((global::System.Data.DataRow)(c)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object CreateRow(object b) {
                // The new row has the table's columns and defaults but is detached until it is
                // added with AddRow.
                return ((global::System.Data.DataTable)(b)).NewRow();
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetRowItemArray(object b, object c) {
                ((global::System.Data.DataRow)(b)).ItemArray = ((object[])(c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object FindRow(object b, object c) {
                // Find needs a primary key on the table and throws MissingPrimaryKeyException
                // without one. It returns null when no row matches.
                return ((global::System.Data.DataRowCollection)(b)).Find(((object[])(c)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object CloneTableStructure(object b) {
                // Clone copies columns, constraints and settings but no rows.
                return ((global::System.Data.DataTable)(b)).Clone();
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InitializeColumns(object b) {
                ((DataSession.SessionsDataTable)(b)).InitVars();
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetTableColumns(object b) {
                return ((global::System.Data.DataTable)(b)).Columns;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetColumnByName(object b, object c) {
                // The name indexer returns null for an unknown column name instead of throwing.
                return ((global::System.Data.DataColumnCollection)(b))[((string)(c))];
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static global::System.RuntimeTypeHandle GetTypeHandle(int token) {
                return global::Metadata.TokenResolver.GetTypeHandle(((token)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static global::System.Type ResolveType(global::System.RuntimeTypeHandle b) {
                return global::System.Type.GetTypeFromHandle(b);
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AddColumn(object b, object c) {
                ((global::System.Data.DataColumnCollection)(b)).Add(((global::System.Data.DataColumn)(c)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetTableConstraints(object b) {
                return ((global::System.Data.DataTable)(b)).Constraints;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void AddConstraint(object b, object c) {
                ((global::System.Data.ConstraintCollection)(b)).Add(((global::System.Data.Constraint)(c)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetColumnAutoIncrement(object b, bool c) {
                ((global::System.Data.DataColumn)(b)).AutoIncrement = ((c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetColumnAutoIncrementSeed(object b, long c) {
                ((global::System.Data.DataColumn)(b)).AutoIncrementSeed = ((c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetColumnAllowDBNull(object b, bool c) {
                ((global::System.Data.DataColumn)(b)).AllowDBNull = ((c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetColumnUnique(object b, bool c) {
                ((global::System.Data.DataColumn)(b)).Unique = ((c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetColumnDefaultValue(object b, object c) {
                ((global::System.Data.DataColumn)(b)).DefaultValue = ((c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void RaiseRowChanged(object b, object c) {
                ((DataSession.SessionsDataTable)(b)).BaseOnRowChanged(((global::System.Data.DataRowChangeEventArgs)(c)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetRowChangeRow(object b) {
                return ((global::System.Data.DataRowChangeEventArgs)(b)).Row;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static global::System.Data.DataRowAction GetRowChangeAction(object b) {
                return ((global::System.Data.DataRowChangeEventArgs)(b)).Action;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void InvokeRowChangeHandler(object b, object c, object d) {
                ((DataSession.SessionsRowChangeEventHandler)(b)).Invoke(c, ((DataSession.SessionsRowChangeEvent)(d)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void RaiseRowChanging(object b, object c) {
                ((DataSession.SessionsDataTable)(b)).BaseOnRowChanging(((global::System.Data.DataRowChangeEventArgs)(c)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void RaiseRowDeleted(object b, object c) {
                ((DataSession.SessionsDataTable)(b)).BaseOnRowDeleted(((global::System.Data.DataRowChangeEventArgs)(c)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void RaiseRowDeleting(object b, object c) {
                ((DataSession.SessionsDataTable)(b)).BaseOnRowDeleting(((global::System.Data.DataRowChangeEventArgs)(c)));
            }
            
            /// <summary>
            /// These private instance methods exist because base.OnRowChanged and the related
            /// handlers are protected. A base call can only be made from an instance of this class,
            /// so the static helpers below reach the handlers through these wrappers.
            /// </summary>
            private void BaseOnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
            }
            
            private void BaseOnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
            }
            
            private void BaseOnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
            }
            
            private void BaseOnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void RemoveRow(object b, object c) {
                ((global::System.Data.DataRowCollection)(b)).Remove(((global::System.Data.DataRow)(c)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetAnyNamespace(object b, object c) {
                ((global::System.Xml.Schema.XmlSchemaAny)(b)).Namespace = ((string)(c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetParticleMinOccurs(object b, decimal c) {
                ((global::System.Xml.Schema.XmlSchemaParticle)(b)).MinOccurs = ((c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetParticleMaxOccurs(object b, decimal c) {
                ((global::System.Xml.Schema.XmlSchemaParticle)(b)).MaxOccurs = ((c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetAnyProcessContents(object b, global::System.Xml.Schema.XmlSchemaContentProcessing c) {
                ((global::System.Xml.Schema.XmlSchemaAny)(b)).ProcessContents = ((c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetGroupItems(object b) {
                return ((global::System.Xml.Schema.XmlSchemaGroupBase)(b)).Items;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static int AddSchemaObject(object b, object c) {
                // Returns the index at which the object was added.
                return ((global::System.Xml.Schema.XmlSchemaObjectCollection)(b)).Add(((global::System.Xml.Schema.XmlSchemaObject)(c)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetAttributeName(object b, object c) {
                ((global::System.Xml.Schema.XmlSchemaAttribute)(b)).Name = ((string)(c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetAttributeFixedValue(object b, object c) {
                ((global::System.Xml.Schema.XmlSchemaAttribute)(b)).FixedValue = ((string)(c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetComplexTypeAttributes(object b) {
                return ((global::System.Xml.Schema.XmlSchemaComplexType)(b)).Attributes;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetComplexTypeParticle(object b, object c) {
                ((global::System.Xml.Schema.XmlSchemaComplexType)(b)).Particle = ((global::System.Xml.Schema.XmlSchemaParticle)(c));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetSerializedSchema(object b) {
                return ((DataSession)(b)).GetSchemaSerializable();
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetSchemaTargetNamespace(object b) {
                return ((global::System.Xml.Schema.XmlSchema)(b)).TargetNamespace;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static bool SchemaSetContains(object b, object c) {
                // The lookup is by target namespace only, not by schema content.
                return ((global::System.Xml.Schema.XmlSchemaSet)(b)).Contains(((string)(c)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void WriteSchemaToStream(object b, object c) {
                ((global::System.Xml.Schema.XmlSchema)(b)).Write(((global::System.IO.Stream)(c)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetSchemasByNamespace(object b, object c) {
                // This returns every schema in the set under that namespace, which may be more
                // than one.
                return ((global::System.Xml.Schema.XmlSchemaSet)(b)).Schemas(((string)(c)));
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetSchemaEnumerator(object b) {
                return ((global::System.Collections.IEnumerable)(b)).GetEnumerator();
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static object GetEnumeratorCurrent(object b) {
                return ((global::System.Collections.IEnumerator)(b)).Current;
            }
            
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal static void SetStreamLength(object b, long c) {
                ((global::System.IO.Stream)(b)).SetLength(((c)));
            }
            
            #pragma warning restore 1591
        }
    }
}
