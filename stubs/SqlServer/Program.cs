// Stand-in for SQL Server (stubs/SqlServer), not SQL Server itself: listens on 127.0.0.1 (port 1433, or
// SQLSERVER_PORTA), speaks the part of TDS 7.4 that the blog's SqlClient calls use, and hands every statement
// to PostgreSQL after a small T-SQL rewrite ([nomes], TOP n, EXEC of a procedure). Every row, output
// parameter and error it answers comes from PostgreSQL.
// Usage: dotnet SqlServer.dll ["<PostgreSQL connection string>"]  (or SQLSERVER_PG)
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

// Each accepted TCP client is served on its own task by a Sessao. The Sessao reads whole TDS
// messages and answers pre-login and login itself. For SQL batches and RPC calls it opens one
// PostgreSQL connection on first use and keeps it for the session, rewrites the text with Traduzir
// and runs it through Npgsql. It encodes columns, rows, output parameters and DONE tokens into one
// reply, which Enviar splits into packets of the negotiated size.
var xPorta = int.Parse(Environment.GetEnvironmentVariable("SQLSERVER_PORTA") ?? "1433");
var xConexao = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SQLSERVER_PG")
    ?? "Host=127.0.0.1;Username=blog;Password=blog;Database=dbblog;Search Path=dbo";
using var xFonte = NpgsqlDataSource.Create(xConexao);
var xOuvinte = new TcpListener(IPAddress.Loopback, xPorta);
xOuvinte.Start();
Console.WriteLine("SqlServer stand-in em 127.0.0.1:" + xPorta);
while (true)
{
    var xCliente = await xOuvinte.AcceptTcpClientAsync();
    _ = Task.Run(() => new Sessao(xCliente, xFonte).Atender());
}

/// <summary>Um parâmetro de RPC: nome, tipo TDS, se é de saída e o valor</summary>
record Parametro(string Nome, byte Tipo, bool Saida, object Valor);

/// <summary>Uma conexão TDS de um cliente, com a sua conexão ao PostgreSQL</summary>
class Sessao(TcpClient xCliente, NpgsqlDataSource xFonte)
{
    const byte INTN = 0x26, DATETIMN = 0x6F, NVARCHAR = 0xE7, NCHAR = 0xEF, BIGCHAR = 0xAF, BIGVARCHAR = 0xA7;
    static readonly byte[] Colacao = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime Base = new DateTime(1900, 1, 1);
    readonly Stream xRede = xCliente.GetStream();
    NpgsqlConnection xPg;
    int xTamanhoPacote = 4096;

    public void Atender()
    {
        try
        {
            for (var xMsg = LerMensagem(out var xTipo); xMsg != null; xMsg = LerMensagem(out xTipo))
            {
                var xSaida = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                if (xTipo == 0x12) PreLogin(xSaida);
                else if (xTipo == 0x10) Login(xMsg, xSaida);
                else if (xTipo == 0x01 || xTipo == 0x03)
                {
                    try { Executar(xTipo, xMsg, xSaida); }
                    catch (Exception ex) when (ex is NpgsqlException || ex is InvalidDataException)
                    {
                        xSaida = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                        Erro(xSaida, (ex as PostgresException)?.MessageText ?? ex.Message);
                    }
                }
                else return;
                Enviar(((MemoryStream)xSaida.BaseStream).ToArray());
            }
        }
        catch (IOException) { }
        finally { xPg?.Dispose(); xCliente.Close(); }
    }

    // ---- pacotes ----
    byte[] LerMensagem(out byte xTipo)
    {
        var xCorpo = new MemoryStream();
        var xCab = new byte[8];
        xTipo = 0;
        do
        {
            if (!LerTudo(xCab)) return null;
            xTipo = xCab[0];
            var xDados = new byte[(xCab[2] << 8 | xCab[3]) - 8];
            if (!LerTudo(xDados)) return null;
            xCorpo.Write(xDados);
        } while ((xCab[1] & 0x01) == 0);
        return xCorpo.ToArray();
    }

    bool LerTudo(byte[] xBuf)
    {
        for (int xLido = 0, n; xLido < xBuf.Length; xLido += n)
            if ((n = xRede.Read(xBuf, xLido, xBuf.Length - xLido)) == 0) return false;
        return true;
    }

    void Enviar(byte[] xResposta)
    {
        int xMax = xTamanhoPacote - 8, xId = 1;
        for (int xPos = 0; xPos < xResposta.Length || xPos == 0; xPos += xMax)
        {
            int xTam = Math.Min(xMax, xResposta.Length - xPos);
            bool xUltimo = xPos + xTam >= xResposta.Length;
            xRede.Write(new byte[] { 0x04, (byte)(xUltimo ? 1 : 0), (byte)((xTam + 8) >> 8), (byte)(xTam + 8), 0, 0, (byte)xId++, 0 });
            xRede.Write(xResposta, xPos, xTam);
            if (xUltimo) break;
        }
        xRede.Flush();
    }

    // ---- login ----
    void PreLogin(BinaryWriter w)
    {
        // VERSION, ENCRYPTION (não suportada), INSTOPT, THREADID, MARS: cabeçalho de 26 bytes e depois os dados
        byte[][] xOpcoes = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int xPos = xOpcoes.Length * 5 + 1;
        for (int i = 0; i < xOpcoes.Length; i++)
        {
            w.Write((byte)i); w.Write(Be(xPos)); w.Write(Be(xOpcoes[i].Length));
            xPos += xOpcoes[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (var xOpcao in xOpcoes) w.Write(xOpcao);
    }

    /// <summary>
    /// Only the packet size and the database name are read from the LOGIN7 record; user name and
    /// password are never checked, so any credentials log in, whereas SQL Server rejects a wrong
    /// login with an error.
    /// </summary>
    void Login(byte[] xMsg, BinaryWriter w)
    {
        xTamanhoPacote = Math.Clamp(BitConverter.ToInt32(xMsg, 8), 512, 32767);
        var xBanco = Encoding.Unicode.GetString(xMsg, BitConverter.ToUInt16(xMsg, 68), BitConverter.ToUInt16(xMsg, 70) * 2);
        EnvChange(w, 1, BVarchar(xBanco == "" ? "dbblog" : xBanco), BVarchar(""));
        EnvChange(w, 7, new byte[] { 5 }.Concat(Colacao).ToArray(), new byte[] { 0 });
        var xAck = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
        xAck.Write((byte)1); xAck.Write(new byte[] { 0x74, 0, 0, 4 });
        xAck.Write(BVarchar("SQL Server stand-in")); xAck.Write(new byte[] { 11, 0, 0x0C, 0x38 });
        Token(w, 0xAD, xAck);
        EnvChange(w, 4, BVarchar(xTamanhoPacote.ToString()), BVarchar(xTamanhoPacote.ToString()));
        Done(w, 0xFD, 0, 0);
    }

    void EnvChange(BinaryWriter w, byte xTipo, byte[] xNovo, byte[] xVelho)
    {
        w.Write((byte)0xE3); w.Write((ushort)(1 + xNovo.Length + xVelho.Length));
        w.Write(xTipo); w.Write(xNovo); w.Write(xVelho);
    }

    // ---- comandos ----
    void Executar(byte xTipo, byte[] xMsg, BinaryWriter w)
    {
        var r = new BinaryReader(new MemoryStream(xMsg), Encoding.Unicode);
        r.BaseStream.Position = r.ReadUInt32();   // ALL_HEADERS
        if (xPg == null) xPg = xFonte.OpenConnection();
        if (xTipo == 0x01)
        {
            var xLinhas = Consultar(Traduzir(Encoding.Unicode.GetString(xMsg, (int)r.BaseStream.Position, xMsg.Length - (int)r.BaseStream.Position), null), new List<Parametro>(), w);
            Done(w, 0xFD, 0x10, xLinhas);
            return;
        }
        // An RPC that names its procedure instead of giving a numeric ID is refused, and any
        // numeric ID is run as if it were sp_executesql with the first parameter as SQL text; SQL
        // Server runs whichever procedure is named or numbered.
        if (r.ReadUInt16() == 0xFFFF) r.ReadUInt16(); else throw new InvalidDataException("Só sp_executesql é aceito");
        r.ReadUInt16();   // option flags
        var xParametros = new List<Parametro>();
        while (r.BaseStream.Position < r.BaseStream.Length)
        {
            var xNome = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            var xStatus = r.ReadByte();
            var xTipoTds = r.ReadByte();
            xParametros.Add(new Parametro(xNome.TrimStart('@'), xTipoTds, (xStatus & 1) == 1, LerValor(r, xTipoTds)));
        }
        var xSaidas = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        var xSql = Traduzir((string)xParametros[0].Valor, xSaidas);
        var xValores = xParametros.Skip(2).ToList();
        Dictionary<string, object> xLinha = null;
        if (xSaidas.Count > 0)
        {
            using var xCmd = Comando(xSql, xValores);
            using var xLeitor = xCmd.ExecuteReader();
            if (xLeitor.Read())
            {
                xLinha = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < xLeitor.FieldCount; i++) xLinha[xLeitor.GetName(i)] = xLeitor.GetValue(i);
            }
        }
        else Done(w, 0xFF, 0x11, Consultar(xSql, xValores, w));
        // The return status is always written as 0 and a RETURN_VALUE output parameter also gets
        // 0, whereas SQL Server sends the procedure's own RETURN value.
        w.Write((byte)0x79); w.Write(0);   // RETURNSTATUS
        ushort xOrdem = 0;
        foreach (var xParam in xValores.Where(p => p.Saida))
        {
            object xValor = 0;
            if (xParam.Nome != "RETURN_VALUE")
                xValor = xSaidas.TryGetValue(xParam.Nome, out var xColuna) && xLinha != null && xLinha.TryGetValue(xColuna, out var v) ? v : DBNull.Value;
            w.Write((byte)0xAC); w.Write(xOrdem++); w.Write(BVarchar("@" + xParam.Nome)); w.Write((byte)1);
            var xTipoSaida = xParam.Tipo == INTN || xParam.Tipo == DATETIMN ? xParam.Tipo : NVARCHAR;
            w.Write(0); w.Write((ushort)0); EscreverTipo(w, xTipoSaida, xValor is long ? 8 : xParam.Tipo == INTN ? 4 : 8);
            EscreverValor(w, xTipoSaida, xValor);
        }
        Done(w, 0xFE, 0, 0);
    }

    /// <summary>T-SQL para PostgreSQL, fora dos literais: [nomes] sem colchetes, um número colado a uma palavra
    /// (1ORDER BY) separado dela; TOP n em LIMIT n; EXEC em SELECT * FROM função(...)</summary>
    static string Traduzir(string xSql, Dictionary<string, string> xSaidas)
    {
        var xPartes = Regex.Split(xSql, "('[^']*')");
        for (int i = 0; i < xPartes.Length; i += 2)
            xPartes[i] = Regex.Replace(xPartes[i].Replace("[", "").Replace("]", ""), @"(?<![\w@.$])(\d+)(?=[A-Za-z_])", "$1 ");
        xSql = string.Concat(xPartes).Trim();
        var xTop = Regex.Match(xSql, @"^SELECT\s+TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
        if (xTop.Success)
            xSql = "SELECT " + xSql.Substring(xTop.Length) + " LIMIT " + xTop.Groups[1].Value;
        var xExec = Regex.Match(xSql, @"^EXEC\s+@RETURN_VALUE\s*=\s*([\w.]+)\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (xExec.Success && xSaidas != null)
        {
            var xArgs = new List<string>();
            foreach (Match m in Regex.Matches(xExec.Groups[2].Value, @"@(\w+)\s*=\s*@(\w+)(\s+OUTPUT)?", RegexOptions.IgnoreCase))
            {
                xArgs.Add(m.Groups[1].Value + " => @" + m.Groups[2].Value);
                if (m.Groups[3].Success) xSaidas[m.Groups[2].Value] = m.Groups[1].Value;
            }
            xSql = "SELECT * FROM " + xExec.Groups[1].Value + "(" + string.Join(", ", xArgs) + ")";
            xSaidas["RETURN_VALUE"] = "";
        }
        return xSql;
    }

    NpgsqlCommand Comando(string xSql, List<Parametro> xValores)
    {
        var xCmd = new NpgsqlCommand(xSql, xPg);
        foreach (var p in xValores.Where(p => Regex.IsMatch(xSql, "@" + p.Nome + @"\b")))
            xCmd.Parameters.Add(new NpgsqlParameter(p.Nome, p.Tipo == INTN ? (p.Valor is long ? NpgsqlDbType.Bigint : NpgsqlDbType.Integer)
                : p.Tipo == DATETIMN ? NpgsqlDbType.Timestamp : NpgsqlDbType.Text) { Value = p.Valor });
        return xCmd;
    }

    /// <summary>Executa e escreve COLMETADATA e as linhas; devolve o número de linhas lidas ou alteradas</summary>
    long Consultar(string xSql, List<Parametro> xValores, BinaryWriter w)
    {
        using var xCmd = Comando(xSql, xValores);
        using var xLeitor = xCmd.ExecuteReader();
        if (xLeitor.FieldCount == 0) return Math.Max(0, xLeitor.RecordsAffected);
        var xTipos = new byte[xLeitor.FieldCount];
        var xTamanhos = new int[xLeitor.FieldCount];
        w.Write((byte)0x81); w.Write((ushort)xLeitor.FieldCount);
        for (int i = 0; i < xLeitor.FieldCount; i++)
        {
            var xTipo = xLeitor.GetFieldType(i);
            xTipos[i] = xTipo == typeof(int) || xTipo == typeof(short) || xTipo == typeof(long) ? INTN : xTipo == typeof(DateTime) ? DATETIMN : NVARCHAR;
            xTamanhos[i] = xTipo == typeof(long) ? 8 : xTipos[i] == INTN ? 4 : 8;
            w.Write(0); w.Write((ushort)1);
            EscreverTipo(w, xTipos[i], xTamanhos[i]);
            w.Write(BVarchar(xLeitor.GetName(i)));
        }
        long xTotal = 0;
        while (xLeitor.Read())
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < xTipos.Length; i++) EscreverValor(w, xTipos[i], xLeitor.GetValue(i));
            xTotal++;
        }
        return xTotal;
    }

    // ---- tipos ----
    object LerValor(BinaryReader r, byte xTipo)
    {
        if (xTipo == INTN || xTipo == DATETIMN)
        {
            r.ReadByte();
            int xTam = r.ReadByte();
            if (xTam == 0) return DBNull.Value;
            if (xTipo == DATETIMN)
                return xTam == 8 ? Base.AddDays(r.ReadInt32()).AddMilliseconds(r.ReadUInt32() / 0.3)
                                 : Base.AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16());
            return xTam == 1 ? r.ReadByte() : xTam == 2 ? r.ReadInt16() : xTam == 4 ? r.ReadInt32() : (object)r.ReadInt64();
        }
        if (xTipo != NVARCHAR && xTipo != NCHAR && xTipo != BIGCHAR && xTipo != BIGVARCHAR)
            throw new InvalidDataException("Tipo de parâmetro não aceito: 0x" + xTipo.ToString("X2"));
        var xTamanhoMax = r.ReadUInt16();
        r.ReadBytes(5);
        byte[] xBytes;
        if (xTamanhoMax == 0xFFFF)
        {
            if (r.ReadUInt64() == ulong.MaxValue) return DBNull.Value;
            var xPartes = new MemoryStream();
            for (uint xParte = r.ReadUInt32(); xParte > 0; xParte = r.ReadUInt32()) xPartes.Write(r.ReadBytes((int)xParte));
            xBytes = xPartes.ToArray();
        }
        else
        {
            var xTam = r.ReadUInt16();
            if (xTam == 0xFFFF) return DBNull.Value;
            xBytes = r.ReadBytes(xTam);
        }
        return (xTipo == NVARCHAR || xTipo == NCHAR ? Encoding.Unicode : Encoding.Latin1).GetString(xBytes);
    }

    static void EscreverTipo(BinaryWriter w, byte xTipo, int xTamanho)
    {
        w.Write(xTipo);
        if (xTipo == NVARCHAR) { w.Write((ushort)0xFFFF); w.Write(Colacao); }
        else w.Write((byte)xTamanho);
    }

    static void EscreverValor(BinaryWriter w, byte xTipo, object xValor)
    {
        if (xTipo == NVARCHAR)
        {
            if (xValor == null || xValor == DBNull.Value) { w.Write(ulong.MaxValue); return; }
            var xBytes = Encoding.Unicode.GetBytes(Convert.ToString(xValor));
            w.Write((ulong)xBytes.Length);
            if (xBytes.Length > 0) { w.Write(xBytes.Length); w.Write(xBytes); }
            w.Write(0);
        }
        else if (xValor == null || xValor == DBNull.Value) w.Write((byte)0);
        else if (xTipo == DATETIMN)
        {
            var xData = (DateTime)xValor;
            w.Write((byte)8); w.Write((xData.Date - Base).Days);
            w.Write((uint)Math.Min(25919999, Math.Round(xData.TimeOfDay.TotalMilliseconds * 0.3)));
        }
        else if (xValor is long xLongo) { w.Write((byte)8); w.Write(xLongo); }
        else { w.Write((byte)4); w.Write(Convert.ToInt32(xValor)); }
    }

    // ---- tokens ----
    static void Done(BinaryWriter w, byte xToken, ushort xStatus, long xLinhas)
    {
        w.Write(xToken); w.Write(xStatus); w.Write((ushort)0xC1); w.Write(xLinhas);
    }

    static void Erro(BinaryWriter w, string xMensagem)
    {
        var e = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
        e.Write(50000); e.Write((byte)1); e.Write((byte)16);
        e.Write((ushort)xMensagem.Length); e.Write(Encoding.Unicode.GetBytes(xMensagem));
        e.Write(BVarchar("")); e.Write(BVarchar("")); e.Write(1);
        Token(w, 0xAA, e);
        Done(w, 0xFD, 0x02, 0);
    }

    static void Token(BinaryWriter w, byte xToken, BinaryWriter xConteudo)
    {
        var xBytes = ((MemoryStream)xConteudo.BaseStream).ToArray();
        w.Write(xToken); w.Write((ushort)xBytes.Length); w.Write(xBytes);
    }

    static byte[] BVarchar(string xTexto) => new[] { (byte)xTexto.Length }.Concat(Encoding.Unicode.GetBytes(xTexto)).ToArray();
    static byte[] Be(int xNum) => new[] { (byte)(xNum >> 8), (byte)xNum };
}
