// Part of the SQL Server stand-in (see Provider.cs): runs one T-SQL batch on SQLite. The batch is cut
// into statements as SQL Server reads it (with or without ';'), IF [NOT] EXISTS / ELSE and
// BEGIN..END are decided here, CREATE PROCEDURE is kept in the table tsql_procedures, and each plain
// statement is rewritten into SQLite's dialect and run with the command's parameters.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    internal sealed class TSqlBatch
    {
        private enum Kind { Word, Text, Number, Symbol }

        private sealed class Token
        {
            public Kind Kind;
            public string Text;
            public bool Space;
            public string Lower { get { return Text.ToLowerInvariant(); } }
        }

        private abstract class Statement { }

        private sealed class Plain : Statement { public List<Token> Tokens; }

        private sealed class Conditional : Statement { public List<Token> Condition; public Statement Then, Else; }

        private sealed class Block : Statement { public List<Statement> Body = new List<Statement>(); }

        private sealed class CreateProcedure : Statement { public string Name; public List<string> Parameters; public string Body; }

        /// <summary>
        /// Only these words end a statement written without ';'. SQL Server also begins a new
        /// statement at words such as DECLARE, EXEC or DROP, which here are read as part of the
        /// statement before them.
        /// </summary>
        private static readonly HashSet<string> StatementStarts = new HashSet<string>
            { "select", "insert", "update", "delete", "if", "else", "begin", "end", "create", "truncate" };

        private readonly SqliteConnection connection;
        private readonly List<SqliteParameter> parameters;
        private List<Token> tokens;
        private int position;

        public readonly List<DataTable> Results = new List<DataTable>();
        public int RowsAffected;

        public TSqlBatch(SqliteConnection connection, SqliteParameterCollection parameters)
        {
            this.connection = connection;
            this.parameters = parameters.Cast<SqliteParameter>().ToList();
        }

        public void Execute(string sql)
        {
            foreach (Statement statement in Parse(sql))
                Run(statement);
        }

        /// <summary>Runs a procedure kept by CREATE PROCEDURE; its parameters that the call leaves out are NULL.</summary>
        public void CallProcedure(string name)
        {
            DataTable found = Query("select parameters, body from tsql_procedures where name=@tsql_name",
                new List<SqliteParameter> { new SqliteParameter("@tsql_name", name.Trim('[', ']')) });
            if (found.Rows.Count == 0) throw new InvalidOperationException("Could not find stored procedure '" + name + "'.");
            // A declared parameter that the call leaves out becomes NULL here, even when the
            // procedure gives it a default; SQL Server uses the default, or fails when there is
            // none.
            foreach (string declared in Convert.ToString(found.Rows[0][0]).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                if (!parameters.Any(p => string.Equals(ParameterName(p), declared, StringComparison.OrdinalIgnoreCase)))
                    parameters.Add(new SqliteParameter(declared, DBNull.Value));
            Execute(Convert.ToString(found.Rows[0][1]));
        }

        private static string ParameterName(SqliteParameter parameter)
        {
            return parameter.ParameterName.StartsWith("@") ? parameter.ParameterName : "@" + parameter.ParameterName;
        }

        // ---- reading the batch ----

        private static List<Token> Tokenize(string sql)
        {
            List<Token> result = new List<Token>();
            int i = 0, spaceAt = -1;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; spaceAt = result.Count; continue; }
                if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    spaceAt = result.Count;
                    continue;
                }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\'' && (i == 0 || !IsWordChar(sql[i - 1]))))
                {
                    if (c != '\'') i++;
                    StringBuilder text = new StringBuilder();
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i] == '\'')
                        {
                            if (i + 1 < sql.Length && sql[i + 1] == '\'') { text.Append('\''); i += 2; continue; }
                            i++;
                            break;
                        }
                        text.Append(sql[i++]);
                    }
                    result.Add(new Token { Kind = Kind.Text, Text = text.ToString(), Space = spaceAt == result.Count });
                    continue;
                }
                int start = i;
                if (c == '[')
                {
                    while (i < sql.Length && sql[i] != ']') i++;
                    i++;
                    result.Add(new Token { Kind = Kind.Word, Text = sql.Substring(start, Math.Min(i, sql.Length) - start), Space = spaceAt == result.Count });
                    continue;
                }
                if (char.IsDigit(c))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    result.Add(new Token { Kind = Kind.Number, Text = sql.Substring(start, i - start), Space = spaceAt == result.Count });
                    continue;
                }
                if (IsWordChar(c) || c == '@' || c == '#')
                {
                    i++;
                    while (i < sql.Length && (IsWordChar(sql[i]) || sql[i] == '@')) i++;
                    result.Add(new Token { Kind = Kind.Word, Text = sql.Substring(start, i - start), Space = spaceAt == result.Count });
                    continue;
                }
                string two = i + 1 < sql.Length ? sql.Substring(i, 2) : "";
                if (two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == "||")
                {
                    result.Add(new Token { Kind = Kind.Symbol, Text = two, Space = spaceAt == result.Count });
                    i += 2;
                    continue;
                }
                result.Add(new Token { Kind = Kind.Symbol, Text = c.ToString(), Space = spaceAt == result.Count });
                i++;
            }
            return result;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$';
        }

        private List<Statement> Parse(string sql)
        {
            tokens = Tokenize(sql);
            position = 0;
            List<Statement> statements = new List<Statement>();
            while (position < tokens.Count)
            {
                if (tokens[position].Text == ";") { position++; continue; }
                statements.Add(ParseStatement());
            }
            return statements;
        }

        private string Peek(int ahead = 0)
        {
            return position + ahead < tokens.Count ? tokens[position + ahead].Lower : "";
        }

        private Statement ParseStatement()
        {
            while (Peek() == ";") position++;
            string word = Peek();
            if (word == "if")
            {
                position++;
                Conditional conditional = new Conditional { Condition = ReadUntilStatement() };
                conditional.Then = ParseStatement();
                while (Peek() == ";") position++;
                if (Peek() == "else")
                {
                    position++;
                    conditional.Else = ParseStatement();
                }
                return conditional;
            }
            if (word == "begin")
            {
                position++;
                Block block = new Block();
                while (position < tokens.Count && Peek() != "end")
                {
                    if (Peek() == ";") { position++; continue; }
                    block.Body.Add(ParseStatement());
                }
                position++;
                return block;
            }
            if (word == "create" && (Peek(1) == "procedure" || Peek(1) == "proc"))
                return ParseCreateProcedure();
            List<Token> statement = new List<Token> { tokens[position++] };
            statement.AddRange(ReadUntilStatement(statement[0].Lower == "insert"));
            return new Plain { Tokens = statement };
        }

        /// <summary>Reads tokens up to ';' or the first word at the outer level that starts another statement.</summary>
        private List<Token> ReadUntilStatement(bool insert = false)
        {
            List<Token> read = new List<Token>();
            int depth = 0, cases = 0;
            bool insertTakesSelect = insert;
            while (position < tokens.Count)
            {
                Token token = tokens[position];
                string word = token.Kind == Kind.Word ? token.Lower : null;
                if (token.Text == "(") depth++;
                else if (token.Text == ")") depth--;
                else if (depth == 0 && token.Text == ";") break;
                else if (depth == 0 && word != null)
                {
                    if (word == "case") cases++;
                    else if (word == "end" && cases > 0) cases--;
                    else if (word == "values") insertTakesSelect = false;
                    else if (cases > 0 && word == "else") { }
                    else if (word == "select" && (insertTakesSelect || (read.Count > 0 && (read[read.Count - 1].Lower == "union" || read[read.Count - 1].Lower == "all"))))
                        insertTakesSelect = false;
                    else if (StatementStarts.Contains(word)) break;
                }
                read.Add(token);
                position++;
            }
            return read;
        }

        private Statement ParseCreateProcedure()
        {
            // SQL Server refuses CREATE PROCEDURE unless it starts the batch. Here it may follow
            // other statements, and everything after AS to the end of the batch becomes its body.
            position += 2;
            CreateProcedure create = new CreateProcedure { Name = tokens[position++].Text.Trim('[', ']'), Parameters = new List<string>() };
            int depth = 0;
            while (position < tokens.Count && !(depth == 0 && Peek() == "as"))
            {
                if (Peek() == "(") depth++;
                if (Peek() == ")") depth--;
                if (tokens[position].Text.StartsWith("@") && (position == 0 || tokens[position - 1].Text != "=")) create.Parameters.Add(tokens[position].Text);
                position++;
            }
            position++;
            create.Body = string.Join(" ", tokens.Skip(position).Select(Quote));
            position = tokens.Count;
            return create;
        }

        private static string Quote(Token token)
        {
            return token.Kind == Kind.Text ? "'" + token.Text.Replace("'", "''") + "'" : token.Text;
        }

        // ---- running it ----

        private void Run(Statement statement)
        {
            if (statement is Block)
            {
                foreach (Statement inner in ((Block)statement).Body) Run(inner);
            }
            else if (statement is Conditional)
            {
                Conditional conditional = (Conditional)statement;
                DataTable test = Query("select case when " + Translate(conditional.Condition, false) + " then 1 else 0 end", parameters);
                Statement chosen = Convert.ToInt32(test.Rows[0][0]) == 1 ? conditional.Then : conditional.Else;
                if (chosen != null) Run(chosen);
            }
            else if (statement is CreateProcedure)
            {
                CreateProcedure create = (CreateProcedure)statement;
                // Creating a procedure whose name is already kept replaces it here, where SQL
                // Server reports that the object already exists.
                Query("insert or replace into tsql_procedures(name, parameters, body) values(@tsql_name, @tsql_parameters, @tsql_body)", new List<SqliteParameter>
                {
                    new SqliteParameter("@tsql_name", create.Name),
                    new SqliteParameter("@tsql_parameters", string.Join(",", create.Parameters)),
                    new SqliteParameter("@tsql_body", create.Body)
                });
            }
            else
            {
                List<Token> plain = ((Plain)statement).Tokens;
                using (SqliteCommand command = Command(Translate(plain, plain[0].Lower == "create"), parameters))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    if (reader.FieldCount > 0)
                        Results.Add(Load(reader));
                    else
                    {
                        reader.Close();
                        RowsAffected += Math.Max(0, reader.RecordsAffected);
                    }
                }
            }
        }

        private SqliteCommand Command(string sql, List<SqliteParameter> values)
        {
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            foreach (SqliteParameter value in values)
                if (sql.IndexOf(ParameterName(value), StringComparison.OrdinalIgnoreCase) >= 0)
                    command.Parameters.Add(new SqliteParameter(ParameterName(value), value.Value));
            return command;
        }

        private DataTable Query(string sql, List<SqliteParameter> values)
        {
            using (SqliteCommand command = Command(sql, values))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                return Load(reader);
            }
        }

        /// <summary>
        /// Reads a result into a table. A column whose values are all of one type gets that type; a
        /// column of mixed types, or a value the reader cannot convert to its declared type, is text.
        /// </summary>
        private static DataTable Load(SqliteDataReader reader)
        {
            DataTable table = new DataTable();
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                for (int i = 0; i < row.Length; i++)
                {
                    try { row[i] = reader.GetValue(i); }
                    catch (Exception) { row[i] = reader.GetString(i); }
                }
                rows.Add(row);
            }
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i);
                for (int n = 1; table.Columns.Contains(name); n++) name = reader.GetName(i) + n;
                List<Type> types = rows.Select(r => r[i]).Where(v => !(v is DBNull) && v != null).Select(v => v.GetType()).Distinct().ToList();
                // A column's type comes from its values here, and a column with no non-null value
                // is text, whereas SqlClient reports the type the query declares.
                Type type = types.Count == 1 ? types[0] : typeof(string);
                table.Columns.Add(name, type);
                if (types.Count > 1)
                    foreach (object[] row in rows) if (!(row[i] is DBNull)) row[i] = Convert.ToString(row[i]);
            }
            foreach (object[] row in rows) table.Rows.Add(row);
            return table;
        }

        // ---- T-SQL to SQLite ----

        private static readonly HashSet<string> ChainBreaks = new HashSet<string>
            { ",", "=", "<", ">", "<>", "<=", ">=", "!=", "as", "from", "where", "and", "or", "when", "then", "else", "end", "on", "set", "select", "values", "in", "like", "by", "is", "not" };

        private static string Translate(List<Token> statement, bool createTable)
        {
            // Whether '+' joins text is decided from the tokens alone, not from the operand types
            // as SQL Server decides it. In a.x + b.y on two text columns with no quoted literal in
            // the chain, '+' stays an addition for SQLite.
            HashSet<int> concatenations = Concatenations(statement);
            StringBuilder sql = new StringBuilder();
            for (int i = 0; i < statement.Count; i++)
            {
                Token token = statement[i];
                string word = token.Lower;
                string next = i + 1 < statement.Count ? statement[i + 1].Lower : "";
                string emit = Quote(token);
                bool glued = i > 0 && token.Kind != Kind.Symbol && statement[i - 1].Kind != Kind.Symbol;
                if (token.Kind == Kind.Word && next == "(" && word == "isnull") emit = "ifnull";
                else if (token.Kind == Kind.Word && next == "(" && word == "convert")
                {
                    int comma = i + 2;
                    for (int depth = 0; comma < statement.Count && !(depth == 0 && statement[comma].Text == ","); comma++)
                        depth += statement[comma].Text == "(" ? 1 : statement[comma].Text == ")" ? -1 : 0;
                    emit = "tsql_convert('" + string.Concat(statement.Skip(i + 2).Take(comma - i - 2).Select(t => t.Text)) + "'";
                    i = comma - 1;
                }
                else if (token.Kind == Kind.Word && next == "(" && word == "dateadd" && i + 2 < statement.Count)
                {
                    emit = "tsql_dateadd('" + statement[i + 2].Text + "'";
                    i += 2;
                }
                else if (word == "truncate" && next == "table") { emit = "delete from"; i++; }
                else if (word == "delete" && next != "from") emit = "delete from";
                else if (createTable && word == "int" && next == "identity")
                {
                    // The IDENTITY seed and increment are skipped, so keys start at 1 and step by
                    // 1 whatever the table declares, unlike SQL Server.
                    emit = "integer primary key autoincrement";
                    i += 1;
                    if (i + 1 < statement.Count && statement[i + 1].Text == "(")
                        while (statement[i].Text != ")") i++;
                    if (i + 2 < statement.Count && statement[i + 1].Lower == "primary" && statement[i + 2].Lower == "key") i += 2;
                }
                else if (createTable && token.Kind == Kind.Word && (word.EndsWith("char") || word == "text" || word == "ntext"))
                {
                    if (next == "(")
                        while (statement[i].Text != ")") emit += statement[++i].Text;
                    emit += " collate nocase";
                }
                else if (token.Text == "+" && concatenations.Contains(i)) emit = "||";
                sql.Append(token.Space || glued ? " " : "").Append(emit);
            }
            return sql.ToString();
        }

        /// <summary>
        /// The '+' that join text: those beside a quoted literal, and every other '+' of the same
        /// chain of operands (same parenthesis level, up to a comma, comparison or keyword).
        /// </summary>
        private static HashSet<int> Concatenations(List<Token> statement)
        {
            HashSet<int> result = new HashSet<int>();
            Stack<List<int>> chains = new Stack<List<int>>();
            Stack<bool> texts = new Stack<bool>();
            chains.Push(new List<int>());
            texts.Push(false);
            Action close = () =>
            {
                if (texts.Peek()) result.UnionWith(chains.Peek());
                chains.Peek().Clear();
                texts.Pop();
                texts.Push(false);
            };
            for (int i = 0; i < statement.Count; i++)
            {
                string text = statement[i].Lower;
                if (text == "(") { chains.Push(new List<int>()); texts.Push(false); }
                else if (text == ")")
                {
                    close();
                    if (chains.Count > 1) { chains.Pop(); texts.Pop(); }
                }
                else if (text == "+")
                {
                    chains.Peek().Add(i);
                    bool besideText = (i > 0 && statement[i - 1].Kind == Kind.Text) || (i + 1 < statement.Count && statement[i + 1].Kind == Kind.Text);
                    if (besideText) { texts.Pop(); texts.Push(true); }
                }
                else if (statement[i].Kind != Kind.Text && ChainBreaks.Contains(text)) close();
            }
            close();
            return result;
        }
    }
}
