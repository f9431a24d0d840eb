/*
 * Maps rows of the VS_LangMsgs translation table onto a data object and wraps the stored
 * procedures that read, search, update and delete those rows. Rows are keyed by language, object,
 * control and object type. Reads go through the DataReader helpers, which return a single object,
 * an array or a DataTable. Writes pass SqlParameter arrays, and updates read their InputOutput key
 * parameters back afterwards. DB_GetCustomMsg resolves one message: an empty language ID is
 * answered from the built-in Messages array indexed by the eMsg ordinal, and any other language ID
 * asks the database by eMsg member name with object type "MSG". Messages and eMsg form a pair
 * whose positions must stay in step.
 */
using System;
using System.Data.SqlClient;
using Bramero.Base.Data;

namespace Bramero.Vision.Lib.Data
{
    /// <summary>
    /// GEN Data Object - VS_LangMsgs
    /// </summary>
    public sealed class dtVS_LangMsgs
    {
        /// <summary>
        /// Builds an object from a DataRow, looking up each column by the name held in the matching
        /// FName_ constant. A column is copied only when it isn't DBNull, so a database NULL leaves
        /// the backing field at null. The row must contain every one of these columns, because
        /// DataRow's string indexer throws ArgumentException for an unknown column. Each non-null
        /// value must already be a string, or the cast throws InvalidCastException.
        /// </summary>
        public dtVS_LangMsgs(System.Data.DataRow Row)
        {
            // The four key columns are read first, but nothing here requires them to be present. A
            // row whose key columns are NULL still produces an object, with those keys left null.
            if (Row[FName_LangID] != System.DBNull.Value)
                _F_LangID = (string) Row[FName_LangID];
            if (Row[FName_ObjectID] != System.DBNull.Value)
                _F_ObjectID = (string) Row[FName_ObjectID];
            if (Row[FName_ControlID] != System.DBNull.Value)
                _F_ControlID = (string) Row[FName_ControlID];
            if (Row[FName_ObjectType] != System.DBNull.Value)
                _F_ObjectType = (string) Row[FName_ObjectType];
            // No column is treated as required here. A NULL Caption leaves F_Caption null in the
            // same way as any optional text column.
            if (Row[FName_Caption] != System.DBNull.Value)
                _F_Caption = (string) Row[FName_Caption];
            if (Row[FName_Tooltip] != System.DBNull.Value)
                _F_Tooltip = (string) Row[FName_Tooltip];
            if (Row[FName_ValidateErrMessage] != System.DBNull.Value)
                _F_ValidateErrMessage = (string) Row[FName_ValidateErrMessage];
            if (Row[FName_GridColCaption] != System.DBNull.Value)
                _F_GridColCaption = (string) Row[FName_GridColCaption];
            if (Row[FName_CallbackMessage] != System.DBNull.Value)
                _F_CallbackMessage = (string) Row[FName_CallbackMessage];
            if (Row[FName_ButtonTextNew] != System.DBNull.Value)
                _F_ButtonTextNew = (string) Row[FName_ButtonTextNew];
            if (Row[FName_ButtonTextDelete] != System.DBNull.Value)
                _F_ButtonTextDelete = (string) Row[FName_ButtonTextDelete];
            if (Row[FName_ButtonTextSave] != System.DBNull.Value)
                _F_ButtonTextSave = (string) Row[FName_ButtonTextSave];
            if (Row[FName_AltSavePrompt] != System.DBNull.Value)
                _F_AltSavePrompt = (string) Row[FName_AltSavePrompt];
            if (Row[FName_AltRequirePrompt] != System.DBNull.Value)
                _F_AltRequirePrompt = (string) Row[FName_AltRequirePrompt];
            // Columns not listed in this constructor are ignored, so extra columns in the source
            // row do no harm. Only a missing listed column makes it throw.
            if (Row[FName_AltRecCountPrompt] != System.DBNull.Value)
                _F_AltRecCountPrompt = (string) Row[FName_AltRecCountPrompt];
        }


        /// <summary>
        /// Column names used by the DataRow constructor. A row passed to that constructor must
        /// carry a column under each of these names. Renaming a constant changes which column is
        /// read.
        /// </summary>
        public const string FName_LangID = "LangID";
        public const string FName_ObjectID = "ObjectID";
        public const string FName_ControlID = "ControlID";
        public const string FName_ObjectType = "ObjectType";
        /// <summary>
        /// The only text column whose field and property summaries carry an NN mark. The
        /// constructor and DB_Update still handle a null Caption like any other column.
        /// </summary>
        public const string FName_Caption = "Caption";
        public const string FName_Tooltip = "Tooltip";
        public const string FName_ValidateErrMessage = "ValidateErrMessage";
        public const string FName_GridColCaption = "GridColCaption";
        public const string FName_CallbackMessage = "CallbackMessage";
        public const string FName_ButtonTextNew = "ButtonTextNew";
        public const string FName_ButtonTextDelete = "ButtonTextDelete";
        public const string FName_ButtonTextSave = "ButtonTextSave";
        public const string FName_AltSavePrompt = "AltSavePrompt";
        public const string FName_AltRequirePrompt = "AltRequirePrompt";
        /// <summary>
        /// Last of the column names. A new column needs a constant here, a read in the DataRow
        /// constructor, a backing field, a property, and a parameter in DB_Update and DB_Search.
        /// </summary>
        public const string FName_AltRecCountPrompt = "AltRecCountPrompt";

        /// <summary>
        /// Built-in message texts returned by DB_GetCustomMsg when the language ID is empty. The
        /// array is read by position as Messages[(int)msg], so entry N belongs to the eMsg member
        /// whose ordinal is N. For example, eMsg.DataSpySaveMsg has ordinal 1 and reads
        /// Messages[1]. Adding, removing or reordering an entry here, or a member in eMsg, shifts
        /// every later lookup. Repeated texts occupy separate slots for separate members and can't
        /// be merged. The field is public, static and not readonly, so writing to an entry changes
        /// the fallback text for every caller in the process.
        /// </summary>
        public static string[] Messages = new[]
                                              {
                                                  "Loging",
                                                  "Dados salvos com sucesso",
                                                  "Nome: ",
                                                  "À",
                                                  "Começa com",
                                                  "Contém",
                                                  "Não contém",
                                                  "Finaliza com",
                                                  "Maior que",
                                                  "Menor que",
                                                  "Excluir",
                                                  "Salvar",
                                                  "Apagar",
                                                  "Adicionar",
                                                  "Arquivo:",
                                                  "Texto alternativo:",
                                                  "Descrição:",
                                                  "Salvar",
                                                  "Remover",
                                                  "Não foi localizado o arquivo:",
                                                  "Incluir/Alterar dados",
                                                  "Relatórios",
                                                  "Processando seu pedido, aguarde...",
                                                  "Sistema   ",
                                                  "Gerado em ",
                                                  "Mostrar dados da grid",
                                                  "Mostrar resultado da grid em uma nova janela",
                                                  "Mostrar dados da árvore",
                                                  "Mostrar dados da árvore em uma nova janela",
                                                  "Dados",
                                                  "Filtrar",
                                                  "Começa com",
                                                  "Contém",
                                                  "Não contém",
                                                  "Finaliza com",
                                                  "Maior que",
                                                  "Menor que",
                                                  "Atualizar",
                                                  "OK",
                                                  "Cancelar",
                                                  "Inserir novo registro",
                                                  "Inserir novo registro",
                                                  "Deletar",
                                                  "Deletar registro correte",
                                                  "Salvar",
                                                  "Salvar alterações",
                                                  "return confirm('Confirma a exclusão do registro atual?');",
                                                  "Sem filtro",
                                                  "Confirma salvar os dados?",
                                                  "return confirm('Confirma a exclusão dos registros?');",
                                                  "Relatório:",
                                                  "Relatório gerado",
                                                  "Visualizar resultado",
                                                  "Visualizar resultado",
                                                  "Executar SQL",
                                                  "Visualizar o SQL",
                                                  "Carregar SQL",
                                                  "Carregar SQL",
                                                  "Nova consulta",
                                                  "Nova consulta",
                                                  "Código:",
                                                  "ID: ",
                                                  "Nome:",
                                                  "Nome necessário",
                                                  "Entre com o nome",
                                                  "Campos do relatório",
                                                  "Entre com o SQL...",
                                                  "Inserir",
                                                  "Inserir a tabela na condição SELECT",
                                                  "Inserir",
                                                  "Inserir o campo na condição SELECT",
                                                  "Inserir",
                                                  "Inserir o campo na condição SELECT",
                                                  "Tabela:",
                                                  "Tabelas do sistema",
                                                  "Campo:",
                                                  "Campos do sistema",
                                                  "Parâmetro informado pelo usuário durante a criação do relatório",
                                                  "Valor do campo SELECT",
                                                  "Tipo do Parâmetro",
                                                  "SQL valores",
                                                  "Texto",
                                                  "Data",
                                                  "Numérico",
                                                  "Lista de itens",
                                                  "Cláusula FROM",
                                                  "Entre com o SQL para preencher a cláusula FROM",
                                                  "Inserir",
                                                  "Inserir a tabela na condição FROM",
                                                  "Cláusula WHERE",
                                                  "Entre com o SQL para preencher a cláusula WHERE",
                                                  "Inserir",
                                                  "Inserir o campo na condição WHERE",
                                                  "Inserir",
                                                  "Inserir o parâmetro na condição WHERE",
                                                  "Inserir",
                                                  "Inserir o SQL na condição WHERE",
                                                  "Cláusula ORDER BY",
                                                  "Entre com o SQL para preencher a cláusula ORDER BY",
                                                  "Inserir",
                                                  "Inserir o campo na condição ORDER BY",
                                                  "Inserir",
                                                  "Inserir o SQL na condição ORDER BY",
                                                  "Visível para todos",
                                                  "Consulta visível para outros usuários",
                                                  "Salvar",
                                                  "Salvar as alterações da consulta",
                                                  "Remover",
                                                  "Remover a consulta atual",
                                                  "Copiar",
                                                  "Efetuar uma cópia da consulta atual",
                                                  "Nenhum relatório cadastrado",
                                                  "Alerta: as alterações foram salvas com sucesso; para que ela seja exibida é necessário atualizar os dados na lista de relatórios.",
                                                  "Alerta: as alterações foram removidas com sucesso; para que ela não seja exibida é necessário atualizar os dados na lista de relatórios.",
                                                  "Esconder resultado",
                                                  "Alerta: a cópia do relatório foi realizado com sucesso; para que ela seja exibida é necessário atualizar os dados.",
                                                  "Necessário informar o valor para o parâmetro.",
                                                  "Necessário informar valores numéricos. Separe valores decimais com Ponto (.23434). ",
                                                  "Necessário informar uma data. Exemplo: dd/mm/aaaa",
                                                  "Tabelas contidas no relatório",
                                                  "Tabela do sistema",
                                                  "0",
                                                  "Inserir",
                                                  "Remover",
                                                  "Alerta: as alterações foram salvas com sucesso; para que elas sejam exibidas é necessário remover a consulta e depois obtê-la novamente.",
                                                  "Alerta: as alterações foram removidas com sucesso; para que elas não sejam exibidas é necessário remover a consulta e depois obtê-la novamente.",
                                                  "Necessário informar um valor",
                                                  "Validação falhou",
                                                  "Nenhum campo cadastrado",
                                                  "Informe o código que define relação de pais",
                                                  "Informe o código que define o identificador",
                                                  "Informe o código que descreve o relatório",
                                                  "Alerta: as alterações foram salvas com sucesso; para que elas sejam exibidas é necessário refazer a ação realizada.",
                                                  "Alerta: as alterações foram removidas com sucesso; para que elas não sejam exibidas é necessário refazer a ação realizada.",
                                                  "Mostrar dados ocultos",
                                                  "Arquivo",
                                                  "Alterar",
                                                  "Mostrar o arquivo do registro atual",
                                                  "Fechar",
                                                  "",
                                                  "Loading... flash",
                                                  "Filtro como",
                                                  "Filtro menor que",
                                                  "Filtro maior que",
                                                  "Filtro menor que igual a",
                                                  "Filtro maior que igual a",
                                                  "Filtro não igual a",
                                                  "Salvar OK",
                                                  "Adicionar",
                                                  "Remover",
                                                  "Salvar",
                                                  "Definir padrão",
                                                  "É público",
                                                  "Avançado",
                                                  "Fechar",
                                                  "Consulta Nome",
                                                  "Filtro começa com",
                                                  "Filtro contém",
                                                  "Filtro não contém",
                                                  "Filtro não termina",
                                                  "Filtro maior que",
                                                  "Filtro menor que",
                                                  "Definir OK",
                                                  "Definir",
                                                  "Salvar",
                                                  "Arquivo Remover",
                                                  "Arquivo alterar",
                                                  "Usuário informação",
                                                  "Página localizada",
                                                  "Janela lista mostrar",
                                                  "Janela lista mostrar",
                                                  "Janela árvore mostrar",
                                                  "Janela árvore mostrar",
                                                  "Adicionar novo",
                                                  "Excluir",
                                                  "Excluir",
                                                  "Salvar",
                                                  "Escolher",
                                                  "Operação informação",
                                                  "Processo confirmar",
                                                  "Não form",
                                                  "Campo obrigatório",
                                                  "Valor inválido",
                                                  "Filtro contém com maiúsculas",
                                                  "Filtro contém",
                                                  "Filtro começa com",
                                                  "Filtro endt com",
                                                  "Filtro intervalo",
                                                  "Filtro É nulo",
                                                  "Vazio",
                                                  "Árvore deve ter pai configurações",
                                                  "Árvore deve ter chave configurações",
                                                  "Árvore deve ter descrição configurações",
                                                  "Campo obrigatório",
                                                  "Valor inválido",
                                                  "VC EMPTYITEM",
                                                  "Árvore Selecionar",
                                                  "Árvore Selecionar",
                                                  "Árvore Selecionar",
                                                  "MSG129",
                                                  "MSG130",
                                                  "MSG131",
                                                  "Janela lista mostrar",
                                                  "Janela lista mostrar",
                                                  "Janela árvore mostrar",
                                                  "Janela árvore mostrar",
                                                  "Adicionar novo",
                                                  "Excluir",
                                                  "Excluir",
                                                  "Salvar",
                                                  "Janela Selecionar",
                                                  "Janela Cancelar",
                                                  "Salvar",
                                                  "Lista Filtro",
                                                  "Aguarde",
                                                  "Parameters",
                                                  "Árvore não PARENTKEY",
                                                  "Árvore não chave",
                                                  "Árvore não descrição",
                                                  "Selectone",
                                                  "Form FID NIE ISTNIEJE",
                                                  "Valor",
                                                  "Janela lista mostrar",
                                                  "Janela lista mostrar",
                                                  "Janela árvore mostrar",
                                                  "Janela árvore mostrar",
                                                  "Adicionar novo",
                                                  "Excluir",
                                                  "Excluir",
                                                  "Salvar",
                                                  "Remover filtros",
                                                  "Campo obrigatório",
                                                  "Valor inválido",
                                                  "Filtro contém",
                                                  "Filtro não contém",
                                                  "Filtro começa",
                                                  "Filtro termina",
                                                  "Filtro expressão regular",
                                                  "Filtro SQL",
                                                  "Confirmdelete44",
                                                  "Não",
                                                  "Não",
                                                  "Não",
                                                  "DP PARENTID",
                                                  "DP ID",
                                                  "DP descrição",
                                                  "Relatório mostrar",
                                                  "Relatório mostrar",
                                                  "Executar SQL",
                                                  "Executar SQL",
                                                  "Carregar Relatório",
                                                  "Carregar Relatório",
                                                  "Adicionar Relatório",
                                                  "Adicionar Relatório",
                                                  "Relatório ID",
                                                  "Relatório ID",
                                                  "Relatório Nome",
                                                  "SQL Selecionar",
                                                  "Inserir tabela a Selecionar",
                                                  "Inserir tabela a Selecionar",
                                                  "Inserir campo a Selecionar",
                                                  "Inserir campo a Selecionar",
                                                  "Inserir SQL a Selecionar",
                                                  "Inserir SQL a Selecionar",
                                                  "Tabelas",
                                                  "Campos",
                                                  "Parâmetros",
                                                  "SQL valores",
                                                  "SQL FROM",
                                                  "Inserir tabela a FROM",
                                                  "Inserir tabela a FROM",
                                                  "SQL WHERE",
                                                  "Inserir campo a WHERE",
                                                  "Inserir campo a WHERE",
                                                  "Inserir parâmetro",
                                                  "Inserir parâmetro",
                                                  "Inserir SQL a WHERE",
                                                  "Inserir SQL a WHERE",
                                                  "SQL ORDER BY",
                                                  "Inserir campo a ORDER BY",
                                                  "Inserir campo a ORDER BY",
                                                  "Inserir SQL a ORDER BY",
                                                  "Inserir SQL a ORDER BY",
                                                  "É público",
                                                  "É público",
                                                  "Salvar Relatório",
                                                  "Salvar Relatório",
                                                  "Excluir Relatório",
                                                  "Excluir Relatório",
                                                  "Copiar Relatório",
                                                  "Copiar Relatório",
                                                  "Selecionar dados",
                                                  "Dados salvos",
                                                  "Relatório mostrar",
                                                  "Caption20",
                                                  "Campo obrigatório",
                                                  "Valor inválido",
                                                  "Valor inválido",
                                                  "Param1",
                                                  "Param2",
                                                  "Param3",
                                                  "Param4",
                                                  "Marcar todos",
                                                  "Adicionar Campos",
                                                  "Remover Campos",
                                                  "Relatório tabela coluna adicionada",
                                                  "Relatório tabela coluna removida"
                                              };

        /// <summary>
        /// LangID (PK) (String)
        /// </summary>
        private string _F_LangID;

        /// <summary>
        /// ObjectID (PK) (String)
        /// </summary>
        private string _F_ObjectID;

        /// <summary>
        /// ControlID (PK) (String)
        /// </summary>
        private string _F_ControlID;

        /// <summary>
        /// ObjectType (PK) (String)
        /// </summary>
        private string _F_ObjectType;

        /// <summary>
        /// Caption (NN) (String)
        /// </summary>
        private string _F_Caption;

        /// <summary>
        /// Tooltip (String)
        /// </summary>
        private string _F_Tooltip;

        /// <summary>
        /// ValidateErrMessage (String)
        /// </summary>
        private string _F_ValidateErrMessage;

        /// <summary>
        /// GridColCaption (String)
        /// </summary>
        private string _F_GridColCaption;

        /// <summary>
        /// CallbackMessage (String)
        /// </summary>
        private string _F_CallbackMessage;

        /// <summary>
        /// ButtonTextNew (String)
        /// </summary>
        private string _F_ButtonTextNew;

        /// <summary>
        /// ButtonTextDelete (String)
        /// </summary>
        private string _F_ButtonTextDelete;

        /// <summary>
        /// ButtonTextSave (String)
        /// </summary>
        private string _F_ButtonTextSave;

        /// <summary>
        /// AltSavePrompt (String)
        /// </summary>
        private string _F_AltSavePrompt;

        /// <summary>
        /// AltRequirePrompt (String)
        /// </summary>
        private string _F_AltRequirePrompt;

        /// <summary>
        /// AltRecCountPrompt (String)
        /// </summary>
        private string _F_AltRecCountPrompt;

        /// <summary>
        /// Creates an empty object with every field null. DB_Update uses it to assemble its result.
        /// Callers can also fill the properties and then call the instance DB_Update, which sends
        /// them all.
        /// </summary>
        public dtVS_LangMsgs()
        {
        }

        /// <summary>
        /// LangID (PK) (String)
        /// </summary>
        public string F_LangID
        {
            // First part of the four-part key sent by DB_Update, DB_Remove, DB_GetByID and
            // DB_GetByIDToTrans. On the object returned by the static DB_Update, it holds the
            // value read back from @F_LangID after the procedure ran.
            get { return _F_LangID; }
            set { _F_LangID = value; }
        }

        /// <summary>
        /// ObjectID (PK) (String)
        /// </summary>
        public string F_ObjectID
        {
            // Key part. On the object returned by DB_Update, it comes from @F_ObjectID after
            // execution rather than from the argument. DB_GetCustomMsg sends an eMsg member name
            // through the same @F_ObjectID parameter.
            get { return _F_ObjectID; }
            set { _F_ObjectID = value; }
        }

        /// <summary>
        /// ControlID (PK) (String)
        /// </summary>
        public string F_ControlID
        {
            // Key part. DB_Remove, DB_GetByID and DB_GetByIDToTrans take it as their first
            // argument, while DB_Update takes it third. Because all key arguments are strings, a
            // swapped order still compiles.
            get { return _F_ControlID; }
            set { _F_ControlID = value; }
        }

        /// <summary>
        /// ObjectType (PK) (String)
        /// </summary>
        public string F_ObjectType
        {
            // Key part. DB_GetCustomMsg always queries with the fixed value "MSG".
            // DB_GetByObjectType filters on it together with the language.
            get { return _F_ObjectType; }
            set { _F_ObjectType = value; }
        }

        /// <summary>
        /// Caption (NN) (String)
        /// </summary>
        public string F_Caption
        {
            // On the object returned by DB_Update, this is the argument passed in, not a value
            // read back from the database.
            get { return _F_Caption; }
            set { _F_Caption = value; }
        }

        /// <summary>
        /// Tooltip (String)
        /// </summary>
        public string F_Tooltip
        {
            // A null value here, when sent through DB_Update, goes to @F_Tooltip as DBNull.Value.
            // DB_Search puts it into its parameter without that mapping.
            get { return _F_Tooltip; }
            set { _F_Tooltip = value; }
        }

        /// <summary>
        /// ValidateErrMessage (String)
        /// </summary>
        public string F_ValidateErrMessage
        {
            // Like the other text columns, this is copied from the row only when the row's value
            // isn't DBNull. Otherwise it stays null.
            get { return _F_ValidateErrMessage; }
            set { _F_ValidateErrMessage = value; }
        }

        /// <summary>
        /// GridColCaption (String)
        /// </summary>
        public string F_GridColCaption
        {
            // Plain text column. DB_Update echoes the argument into the returned object, even if
            // the procedure stores something different.
            get { return _F_GridColCaption; }
            set { _F_GridColCaption = value; }
        }

        /// <summary>
        /// CallbackMessage (String)
        /// </summary>
        public string F_CallbackMessage
        {
            // Plain text column, sent by DB_Update as @F_CallbackMessage and by DB_Search under
            // the same parameter name.
            get { return _F_CallbackMessage; }
            set { _F_CallbackMessage = value; }
        }

        /// <summary>
        /// ButtonTextNew (String)
        /// </summary>
        public string F_ButtonTextNew
        {
            // Button text column. A null value sent through DB_Update becomes a database NULL
            // rather than an empty string.
            get { return _F_ButtonTextNew; }
            set { _F_ButtonTextNew = value; }
        }

        /// <summary>
        /// ButtonTextDelete (String)
        /// </summary>
        public string F_ButtonTextDelete
        {
            // Button text column, handled the same way as the other optional text fields in every
            // method here.
            get { return _F_ButtonTextDelete; }
            set { _F_ButtonTextDelete = value; }
        }

        /// <summary>
        /// ButtonTextSave (String)
        /// </summary>
        public string F_ButtonTextSave
        {
            // Button text column. It travels in DB_Update's parameter list after ButtonTextDelete,
            // but SqlParameters are matched by name, not by that position.
            get { return _F_ButtonTextSave; }
            set { _F_ButtonTextSave = value; }
        }

        /// <summary>
        /// AltSavePrompt (String)
        /// </summary>
        public string F_AltSavePrompt
        {
            // Prompt text column. It has no default, so an object built with the parameterless
            // constructor leaves it null.
            get { return _F_AltSavePrompt; }
            set { _F_AltSavePrompt = value; }
        }

        /// <summary>
        /// AltRequirePrompt (String)
        /// </summary>
        public string F_AltRequirePrompt
        {
            // Prompt text column, read from the row only when it isn't DBNull.
            get { return _F_AltRequirePrompt; }
            set { _F_AltRequirePrompt = value; }
        }

        /// <summary>
        /// AltRecCountPrompt (String)
        /// </summary>
        public string F_AltRecCountPrompt
        {
            // Last text column. It is the final argument of DB_Update and DB_Search and the last
            // parameter each of them sends.
            get { return _F_AltRecCountPrompt; }
            set { _F_AltRecCountPrompt = value; }
        }

        /// <summary>
        /// Atualizar VS_LangMsgs
        /// </summary>
        /// <param name="_LangID">Valor de LangID</param>
        /// <param name="_ObjectID">Valor de ObjectID</param>
        /// <param name="_ControlID">Valor de ControlID</param>
        /// <param name="_ObjectType">Valor de ObjectType</param>
        /// <param name="_Caption">Valor de Caption</param>
        /// <param name="_Tooltip">Valor de Tooltip</param>
        /// <param name="_ValidateErrMessage">Valor de ValidateErrMessage</param>
        /// <param name="_GridColCaption">Valor de GridColCaption</param>
        /// <param name="_CallbackMessage">Valor de CallbackMessage</param>
        /// <param name="_ButtonTextNew">Valor de ButtonTextNew</param>
        /// <param name="_ButtonTextDelete">Valor de ButtonTextDelete</param>
        /// <param name="_ButtonTextSave">Valor de ButtonTextSave</param>
        /// <param name="_AltSavePrompt">Valor de AltSavePrompt</param>
        /// <param name="_AltRequirePrompt">Valor de AltRequirePrompt</param>
        /// <param name="_AltRecCountPrompt">Valor de AltRecCountPrompt</param>
        /// <returns>dtVS_LangMsgs</returns>
        public static dtVS_LangMsgs DB_Update(string _LangID, string _ObjectID,
            string _ControlID, string _ObjectType, string _Caption,
            string _Tooltip, string _ValidateErrMessage, string _GridColCaption,
            string _CallbackMessage, string _ButtonTextNew,
            string _ButtonTextDelete, string _ButtonTextSave,
            string _AltSavePrompt, string _AltRequirePrompt,
            string _AltRecCountPrompt)
        {
            // The four key parameters are built by hand rather than with the short constructor so
            // that their direction can be InputOutput. After the call, the result object below
            // takes its keys from these parameters. DbType String with Size 50 sets the declared
            // length of each key parameter.
            SqlParameter P_ControlID = new SqlParameter();
            P_ControlID.ParameterName = "@F_ControlID";
            P_ControlID.Value = _ControlID;
            // InputOutput makes the value present after execution readable from the returned
            // collection, which is where the result object's LangID, ObjectID, ControlID and
            // ObjectType come from.
            P_ControlID.Direction = System.Data.ParameterDirection.InputOutput;
            P_ControlID.DbType = System.Data.DbType.String;
            P_ControlID.Size = 50;
            SqlParameter P_LangID = new SqlParameter();
            P_LangID.ParameterName = "@F_LangID";
            P_LangID.Value = _LangID;
            P_LangID.Direction = System.Data.ParameterDirection.InputOutput;
            P_LangID.DbType = System.Data.DbType.String;
            P_LangID.Size = 50;
            SqlParameter P_ObjectID = new SqlParameter();
            P_ObjectID.ParameterName = "@F_ObjectID";
            P_ObjectID.Value = _ObjectID;
            P_ObjectID.Direction = System.Data.ParameterDirection.InputOutput;
            P_ObjectID.DbType = System.Data.DbType.String;
            P_ObjectID.Size = 50;
            SqlParameter P_ObjectType = new SqlParameter();
            P_ObjectType.ParameterName = "@F_ObjectType";
            P_ObjectType.Value = _ObjectType;
            P_ObjectType.Direction = System.Data.ParameterDirection.InputOutput;
            P_ObjectType.DbType = System.Data.DbType.String;
            P_ObjectType.Size = 50;
            // The key parameters go first, followed by one parameter per text column. Each text
            // argument that is null is sent as DBNull.Value, so passing null stores SQL NULL in
            // that column. Key values are assigned as passed.
            SqlParameter[] _Params = new SqlParameter[]
                                         {
                                             P_ControlID, P_LangID, P_ObjectID,
                                             P_ObjectType,
                                             new SqlParameter("@F_Caption",
                                                              (_Caption != null)
                                                                  ? _Caption
                                                                  : System.DBNull.
                                                                        Value),
                                             new SqlParameter("@F_Tooltip",
                                                              (_Tooltip != null)
                                                                  ? _Tooltip
                                                                  : System.DBNull.
                                                                        Value),
                                             new SqlParameter(
                                                 "@F_ValidateErrMessage",
                                                 (_ValidateErrMessage != null)
                                                     ? _ValidateErrMessage
                                                     : System.DBNull.Value),
                                             new SqlParameter(
                                                 "@F_GridColCaption",
                                                 (_GridColCaption != null)
                                                     ? _GridColCaption
                                                     : System.DBNull.Value),
                                             new SqlParameter(
                                                 "@F_CallbackMessage",
                                                 (_CallbackMessage != null)
                                                     ? _CallbackMessage
                                                     : System.DBNull.Value),
                                             new SqlParameter("@F_ButtonTextNew",
                                                              (_ButtonTextNew !=
                                                               null)
                                                                  ? _ButtonTextNew
                                                                  : System.DBNull
                                                                        .Value),
                                             new SqlParameter(
                                                 "@F_ButtonTextDelete",
                                                 (_ButtonTextDelete != null)
                                                     ? _ButtonTextDelete
                                                     : System.DBNull.Value),
                                             new SqlParameter(
                                                 "@F_ButtonTextSave",
                                                 (_ButtonTextSave != null)
                                                     ? _ButtonTextSave
                                                     : System.DBNull.Value),
                                             new SqlParameter("@F_AltSavePrompt",
                                                              (_AltSavePrompt !=
                                                               null)
                                                                  ? _AltSavePrompt
                                                                  : System.DBNull
                                                                        .Value),
                                             new SqlParameter(
                                                 "@F_AltRequirePrompt",
                                                 (_AltRequirePrompt != null)
                                                     ? _AltRequirePrompt
                                                     : System.DBNull.Value),
                                             new SqlParameter(
                                                 "@F_AltRecCountPrompt",
                                                 (_AltRecCountPrompt != null)
                                                     ? _AltRecCountPrompt
                                                     : System.DBNull.Value)
                                         };
            // Runs the update procedure and receives a parameter collection. The InputOutput keys
            // are then read from that collection by name, so the names used below must match the
            // ParameterName values set above.
            SqlParameterCollection _result = DataReader.MSSQL_DB_Update(
                "sp_VS_LangMsgs_Update", _Params);
            // The returned object is a new instance, and the caller's own object isn't touched.
            // Keys come from the procedure's output values, and text fields are copied from the
            // arguments. Any change the procedure makes to a text column is therefore not visible
            // in this object.
            dtVS_LangMsgs _dtVS_LangMsgs = new dtVS_LangMsgs();
            // Each cast to string requires the procedure to leave a string in the parameter. A
            // DBNull value there makes the cast throw InvalidCastException.
            _dtVS_LangMsgs.F_LangID = (string) _result["@F_LangID"].Value;
            _dtVS_LangMsgs.F_ObjectID = (string) _result["@F_ObjectID"].Value;
            _dtVS_LangMsgs.F_ControlID = (string) _result["@F_ControlID"].Value;
            _dtVS_LangMsgs.F_ObjectType = (string) _result["@F_ObjectType"].
                                                       Value;
            // Text fields echo the arguments exactly, including nulls, so a null argument shows up
            // as a null property even though DBNull was sent.
            _dtVS_LangMsgs.F_Caption = _Caption;
            _dtVS_LangMsgs.F_Tooltip = _Tooltip;
            _dtVS_LangMsgs.F_ValidateErrMessage = _ValidateErrMessage;
            _dtVS_LangMsgs.F_GridColCaption = _GridColCaption;
            _dtVS_LangMsgs.F_CallbackMessage = _CallbackMessage;
            _dtVS_LangMsgs.F_ButtonTextNew = _ButtonTextNew;
            _dtVS_LangMsgs.F_ButtonTextDelete = _ButtonTextDelete;
            _dtVS_LangMsgs.F_ButtonTextSave = _ButtonTextSave;
            _dtVS_LangMsgs.F_AltSavePrompt = _AltSavePrompt;
            _dtVS_LangMsgs.F_AltRequirePrompt = _AltRequirePrompt;
            _dtVS_LangMsgs.F_AltRecCountPrompt = _AltRecCountPrompt;
            return _dtVS_LangMsgs;
        }

        /// <summary>
        /// Instance form of the update. It sends this object's current property values through the
        /// static DB_Update and returns the new object built there. This instance is not refreshed
        /// with the keys returned by the procedure.
        /// </summary>
        public dtVS_LangMsgs DB_Update()
        {
            return DB_Update(F_LangID, F_ObjectID, F_ControlID, F_ObjectType,
                      F_Caption, F_Tooltip, F_ValidateErrMessage, F_GridColCaption,
                      F_CallbackMessage, F_ButtonTextNew, F_ButtonTextDelete,
                      F_ButtonTextSave, F_AltSavePrompt, F_AltRequirePrompt,
                      F_AltRecCountPrompt);
        }

        /// <summary>
        /// Remove/Exclui VS_LangMsgs
        /// </summary>
        /// <param name="_LangID">Valor de LangID</param>
        /// <param name="_ObjectID">Valor de ObjectID</param>
        /// <param name="_ControlID">Valor de ControlID</param>
        /// <param name="_ObjectType">Valor de ObjectType</param>
        public static void DB_Remove(string _ControlID, string _LangID, string _ObjectID,
            string _ObjectType)
        {
            // Deletes one row identified by the four key values. Arguments are taken with
            // ControlID first, unlike DB_Update, which starts with LangID. Since all four are
            // strings, a swapped order compiles and addresses different key values.
            string sqlProc = "sp_VS_LangMsgs_Delete";
            // Named parameters carry the keys. Values are placed as given, with no null-to-DBNull
            // mapping.
            SqlParameter[] _Params = new SqlParameter[]
                                         {
                                             new SqlParameter("@F_ControlID",
                                                              _ControlID),
                                             new SqlParameter("@F_LangID",
                                                              _LangID),
                                             new SqlParameter("@F_ObjectID",
                                                              _ObjectID),
                                             new SqlParameter("@F_ObjectType",
                                                              _ObjectType)
                                         };
            // Executes the delete procedure. The method returns nothing, so the caller gets no
            // report of whether a row matched.
            DataReader.MSSQL_DB_Remove(sqlProc, _Params);
        }

        /// <summary>
        /// Selecionar VS_LangMsgs
        /// </summary>
        /// <param name="_LangID">Valor de LangID</param>
        /// <param name="_ObjectID">Valor de ObjectID</param>
        /// <param name="_ControlID">Valor de ControlID</param>
        /// <param name="_ObjectType">Valor de ObjectType</param>
        /// <returns>Data Object</returns>
        public static dtVS_LangMsgs DB_GetByID(string _ControlID, string _LangID, string _ObjectID,
            string _ObjectType)
        {
            // Looks up one row by the same four keys, with ControlID first as in DB_Remove. The
            // Type tells MSSQL_DB_GetRow what to return, and the result is cast back to
            // dtVS_LangMsgs.
            System.Type _dtType = typeof (dtVS_LangMsgs);
            string sqlProc = "sp_VS_LangMsgs_Select";
            // Key values go into the parameters as given. The parameter names, not their order in
            // this array, identify each key.
            SqlParameter[] _Params = new SqlParameter[]
                                         {
                                             new SqlParameter("@F_ControlID",
                                                              _ControlID),
                                             new SqlParameter("@F_LangID",
                                                              _LangID),
                                             new SqlParameter("@F_ObjectID",
                                                              _ObjectID),
                                             new SqlParameter("@F_ObjectType",
                                                              _ObjectType)
                                         };

            // A null result passes through the reference cast unchanged. A result of any other
            // type throws InvalidCastException.
            return (dtVS_LangMsgs) DataReader.MSSQL_DB_GetRow(_dtType, sqlProc,
                                                              _Params);
        }

        /// <summary>
        /// Selecionar todos VS_LangMsgs
        /// </summary>
        /// <returns>Data Object</returns>
        public static dtVS_LangMsgs[] DB_Get()
        {
            // Selects every row. No parameters are sent, and the helper's result is cast to an
            // array of this type.
            System.Type _dtType = typeof (dtVS_LangMsgs);
            string sqlProc = "sp_VS_LangMsgs_Select_All";

            // The cast requires MSSQL_DB_Get to return a dtVS_LangMsgs[] built for the Type passed
            // in. A null result passes through the cast as null.
            return (dtVS_LangMsgs[]) DataReader.MSSQL_DB_Get(_dtType, sqlProc);
        }

        /// <summary>
        /// Pesquisar em VS_LangMsgs
        /// </summary>
        /// <returns>Data Object</returns>
        public static dtVS_LangMsgs[] DB_Search(string _LangID, string _ObjectID,
            string _ControlID, string _ObjectType, string _Caption,
            string _Tooltip, string _ValidateErrMessage, string _GridColCaption,
            string _CallbackMessage, string _ButtonTextNew,
            string _ButtonTextDelete, string _ButtonTextSave,
            string _AltSavePrompt, string _AltRequirePrompt,
            string _AltRecCountPrompt)
        {
            // Sends every column as a parameter to the search procedure, in DB_Update's argument
            // order. Arguments, null or not, are placed into the parameters as given, with no
            // DBNull mapping. How each parameter narrows the search is decided by
            // sp_VS_LangMsgs_Search.
            System.Type _dtType = typeof (dtVS_LangMsgs);
            string sqlProc = "sp_VS_LangMsgs_Search";
            // All fifteen columns are sent, key and text alike. A caller that wants to filter on
            // one column still has to pass every other argument.
            SqlParameter[] _Params = new SqlParameter[]
                                         {
                                             new SqlParameter("@F_LangID",
                                                              _LangID),
                                             new SqlParameter("@F_ObjectID",
                                                              _ObjectID),
                                             new SqlParameter("@F_ControlID",
                                                              _ControlID),
                                             new SqlParameter("@F_ObjectType",
                                                              _ObjectType),
                                             new SqlParameter("@F_Caption",
                                                              _Caption),
                                             new SqlParameter("@F_Tooltip",
                                                              _Tooltip),
                                             new SqlParameter(
                                                 "@F_ValidateErrMessage",
                                                 _ValidateErrMessage),
                                             new SqlParameter("@F_GridColCaption",
                                                              _GridColCaption),
                                             new SqlParameter("@F_CallbackMessage",
                                                              _CallbackMessage),
                                             new SqlParameter("@F_ButtonTextNew",
                                                              _ButtonTextNew),
                                             new SqlParameter("@F_ButtonTextDelete",
                                                              _ButtonTextDelete),
                                             new SqlParameter("@F_ButtonTextSave",
                                                              _ButtonTextSave),
                                             new SqlParameter("@F_AltSavePrompt",
                                                              _AltSavePrompt),
                                             new SqlParameter("@F_AltRequirePrompt",
                                                              _AltRequirePrompt),
                                             new SqlParameter(
                                                 "@F_AltRecCountPrompt",
                                                 _AltRecCountPrompt)
                                         };

            // The element type is passed to the helper so it can build the array. The result is
            // then cast to dtVS_LangMsgs[].
            return (dtVS_LangMsgs[]) DataReader.MSSQL_DB_Get(_dtType, sqlProc,
                                                             _Params);
        }

        /// <summary>
        /// Pesquisar em VS_LangMsgs de acordo com a propriedade ObjectType
        /// </summary>
        /// <returns>Data Object</returns>
        public static dtVS_LangMsgs[] DB_GetByObjectType(string _LangID, string _ObjectType)
        {
            // Filters on language and object type only. The result is an array, and it can hold
            // several rows that differ in object ID or control ID.
            System.Type _dtType = typeof (dtVS_LangMsgs);
            string sqlProc = "sp_VS_LangMsgs_Select_ByObjectType";
            SqlParameter[] _Params = new SqlParameter[]
                                         {
                                             new SqlParameter("@F_LangID",
                                                              _LangID),
                                             new SqlParameter("@F_ObjectType",
                                                              _ObjectType)
                                         };

            // Uses the same array-returning helper as DB_Get and DB_Search, this time with two
            // parameters.
            return (dtVS_LangMsgs[]) DataReader.MSSQL_DB_Get(_dtType, sqlProc,
                                                             _Params);
        }

        /// <summary>
        /// Pega mensagens customizadas de textos
        /// pela propriedade ObjectID
        /// </summary>
        /// <returns>string</returns>
        public static string DB_GetCustomMsg(string _LangID, eMsg _ObjectID)
        {
            // An empty language ID is answered from the built-in table without a database call.
            // For example, eMsg.SimpleBtnDeleteOnClientClick has ordinal 46 and returns
            // Messages[46], which is a JavaScript confirm expression. A null _LangID is not equal
            // to string.Empty, so it takes the database branch.
            if (_LangID == string.Empty)
                return Messages[(int) _ObjectID];

            // @F_Msg is the only output parameter. It is InputOutput and starts as an empty
            // string. Size 4000 sets its declared length, so it can carry a message of up to 4000
            // characters back from the procedure.
            SqlParameter P_Msg = new SqlParameter();
            P_Msg.ParameterName = "@F_Msg";
            P_Msg.Value = string.Empty;
            P_Msg.Direction = System.Data.ParameterDirection.InputOutput;
            P_Msg.DbType = System.Data.DbType.String;
            P_Msg.Size = 4000;
            string sqlProc = "sp_VS_LangMsgs_GetCustomMsg";
            // The lookup key sent is the enum member's name, not its number: eMsg.SaveOK goes out
            // as "SaveOK". The object type is fixed to "MSG", and no ControlID is sent.
            SqlParameter[] _Params = new SqlParameter[]
                                         {
                                             new SqlParameter("@F_LangID",
                                                              _LangID),
                                             new SqlParameter("@F_ObjectID",
                                                              _ObjectID.ToString()),
                                             new SqlParameter("@F_ObjectType",
                                                              "MSG"),
                                             P_Msg
                                         };
            // The update helper is used to run this read because it executes the procedure with an
            // output parameter. Its returned collection is ignored, and the message is read from
            // P_Msg after the call.
            DataReader.MSSQL_DB_Update(sqlProc, _Params);
            // ToString turns a DBNull left in @F_Msg into an empty string, so this branch never
            // returns null. It also never falls back to the built-in Messages text.
            return P_Msg.Value.ToString();
        }

        /// <summary>
        /// String form of DB_GetCustomMsg for callers that hold the member name as text. Enum.Parse
        /// maps "SaveOK" to eMsg.SaveOK, and then the enum overload runs. Parsing is case-sensitive
        /// and throws ArgumentException for an unknown name. A numeric string such as "1" parses to
        /// the member with that value.
        /// </summary>
        public static string DB_GetCustomMsg(string _LangID, string _ObjectID)
        {
            return DB_GetCustomMsg(_LangID,
                                   (eMsg) System.Enum.Parse(typeof (eMsg), _ObjectID));
        }

        /// <summary>
        /// Selecionar os tipos de objeto de VS_LangMsgs
        /// </summary>
        /// <returns>DataTable</returns>
        public static System.Data.DataTable DB_GetObjectTypes()
        {
            // Returns the procedure's result table as-is, with no mapping to data objects and no
            // parameters.
            System.Data.DataTable _dt =
                DataReader.MSSQL_DBDT_Get("sp_VS_LangMsgs_Select_ObjectTypes");
            return _dt;
        }

        /// <summary>
        /// Remove/Exclui VS_LangMsgs de um idioma
        /// </summary>
        /// <param name="_LangID">Valor de LangID</param>
        public static void DB_RemoveByLangID(string _LangID)
        {
            // Only the language ID is sent, unlike the four keys that DB_Remove needs. Which rows
            // are deleted is decided by sp_VS_LangMsgs_Delete_ByLangID.
            string sqlProc = "sp_VS_LangMsgs_Delete_ByLangID";
            SqlParameter[] _Params = new SqlParameter[]
                                         {
                                             new SqlParameter("@F_LangID",
                                                              _LangID)
                                         };
            // Runs through the same remove helper as DB_Remove. Nothing is returned to the caller.
            DataReader.MSSQL_DB_Remove(sqlProc, _Params);
        }

        /// <summary>
        /// Verifica a tradução padrão do idioma
        /// </summary>
        /// <param name="_LangID">Valor de LangID</param>
        /// <returns>bool</returns>
        public static bool DB_CheckDefTrans(string _LangID)
        {
            // Asks the database about the language's default translation. The answer comes back as
            // a result table, not an output parameter.
            string sqlProc = "sp_VS_LangMsgs_CheckDefTrans";
            SqlParameter[] _Params = new SqlParameter[]
                                         {
                                             new SqlParameter("@F_LangID",
                                                              _LangID)
                                         };
            // The procedure's result must contain at least one row, because DefaultView[0] on an
            // empty view throws instead of returning false.
            System.Data.DataTable _dt = DataReader.MSSQL_DBDT_Get(sqlProc, _Params);
            // Reads the first column of the first row and returns true only when its text is
            // exactly "1". An int 1 gives true. A 0 gives false, and so does DBNull, whose text is
            // an empty string.
            return _dt.DefaultView[0][0].ToString() == "1";
        }

        /// <summary>
        /// Selecionar VS_LangMsgs para tradução
        /// </summary>
        /// <param name="_LangID">Valor de LangID</param>
        /// <param name="_ObjectID">Valor de ObjectID</param>
        /// <param name="_ControlID">Valor de ControlID</param>
        /// <param name="_ObjectType">Valor de ObjectType</param>
        /// <returns>Data Object</returns>
        public static dtVS_LangMsgs DB_GetByIDToTrans(string _ControlID, string _LangID, string _ObjectID,
            string _ObjectType)
        {
            // Takes the same key order and handles the result the same way as DB_GetByID. Only the
            // procedure name differs.
            System.Type _dtType = typeof (dtVS_LangMsgs);
            string sqlProc = "sp_VS_LangMsgs_Select_ToTrans";
            SqlParameter[] _Params = new SqlParameter[]
                                         {
                                             new SqlParameter("@F_ControlID",
                                                              _ControlID),
                                             new SqlParameter("@F_LangID",
                                                              _LangID),
                                             new SqlParameter("@F_ObjectID",
                                                              _ObjectID),
                                             new SqlParameter("@F_ObjectType",
                                                              _ObjectType)
                                         };

            // A null result passes through the cast. A result of another type throws
            // InvalidCastException.
            return (dtVS_LangMsgs) DataReader.MSSQL_DB_GetRow(_dtType, sqlProc,
                                                              _Params);
        }

        /// <summary>
        /// Message identifiers, numbered implicitly from 0 in declaration order. A member's ordinal
        /// indexes Messages for the built-in text, and its name is the ObjectID that
        /// DB_GetCustomMsg sends to the database. Renaming a member changes the database key it
        /// looks up. Inserting a member shifts the built-in text of every later member.
        /// </summary>
        public enum eMsg
        {
            /// <summary>
            /// Ordinal 0, paired with Messages[0].
            /// </summary>
            Loging,
            // mensagem de log
            DataSpySaveMsg,
            DataSpyNameText,
            DataSpyReq,
            DataSpyFilterTypeStartsWith,
            DataSpyFilterTypeContains,
            DataSpyFilterTypeNotContains,
            DataSpyFilterTypeEndsWith,
            DataSpyFilterTypeGreaterThan,
            DataSpyFilterTypeLessThan,
            DataSpyDelete,
            DataSpyBtnSave,
            DataSpyBtnDelete,
            DataSpyBtnAdd,
            GetFileFile,
            GetFileAlt,
            GetFileDescription,
            GetFileBtnSave,
            GetFileBtnRemove,
            GetFileFileNotExistsMsg,
            GetFileTitle,
            PopUp2Title,
            PopUp2Wait,
            SimpleLblDebugText,
            UserReportResultTitle,
            SimpleBtnPopUpGridShowText,
            SimpleBtnPopUpGridShowToolTip,
            SimpleBtnPopUpTreeShowText,
            SimpleBtnPopUpTreeShowToolTip,
            SimpleDataSpyText,
            SimpleFilterText,
            SimpleFilterTypeStartsWith,
            SimpleFilterTypeContains,
            SimpleFilterTypeNotContains,
            SimpleFilterTypeEndsWith,
            SimpleFilterTypeGreaterThan,
            SimpleFilterTypeLessThan,
            SimpleRefreshDataText,
            SimpleChoose,
            SimpleCancel,
            SimpleBtnAddNewText,
            SimpleBtnAddNewTooltip,
            SimpleBtnDeleteText,
            SimpleBtnDeleteTooltip,
            SimpleBtnSaveText,
            SimpleBtnSaveTooltip,
            /// <summary>
            /// Ordinal 46. Its built-in text at Messages[46] is a JavaScript return confirm
            /// expression, not a plain label.
            /// </summary>
            SimpleBtnDeleteOnClientClick,
            SimpleFilterAbsenceText,
            SimpleSavePrompt,
            /// <summary>
            /// Ordinal 49. Like ordinal 46, its built-in text is a JavaScript return confirm
            /// expression.
            /// </summary>
            SimpleBTNOnClientClick,
            /// <summary>
            /// Ordinal 50, paired with Messages[50].
            /// </summary>
            UserReportsTHText, // UserReports
            UserReportsReportText,
            UserReportsBtnReportShowText,
            UserReportsBtnReportShowToolTip,
            UserReportsBtnRunSQLText,
            UserReportsBtnRunSQLToolTip,
            UserReportsBtnLoadReportText,
            UserReportsBtnLoadReportToolTip,
            UserReportsBtnAddReportText,
            UserReportsBtnAddReportToolTip,
            UserReportsTxtReportIDToolTip,
            UserReportsID,
            UserReportsName,
            UserReportsRfvTxtReportIDErrMsg,
            UserReportsTxtReportNameToolTip,
            UserReportsListFields,
            UserReportsTxtSQLSelectToolTip,
            UserReportsBtnInsTabToSelectText,
            UserReportsBtnInsTabToSelectToolTip,
            UserReportsBtnInsFieldToSelectText,
            UserReportsBtnInsFieldToSelectToolTip,
            UserReportsBtnInsSQLToSelectText,
            UserReportsBtnInsSQLToSelectToolTip,
            UserReportsTable,
            UserReportsDdlTablesToolTip,
            UserReportsField,
            UserReportsDdlFieldsToolTip,
            UserReportsParameter,
            UserReportsSQL,
            UserReportsDdlParamsToolTip,
            UserReportsDdlSqlValuesToolTip,
            UserReportsDdlParamsTXT,
            UserReportsDdlParamsDTX,
            UserReportsDdlParamsNTX,
            UserReportsDdlParamsDDL,
            UserReportsClausuleFROM,
            UserReportsTxtSQLFromToolTip,
            UserReportsBtnInsTabToFromText,
            UserReportsBtnInsTabToFromToolTip,
            UserReportsClausuleWHERE,
            UserReportsTxtSQLWhereToolTip,
            UserReportsBtnInsFieldToWhereText,
            UserReportsBtnInsFieldToWhereToolTip,
            UserReportsBtnInsParamText,
            UserReportsBtnInsParamToolTip,
            UserReportsBtnInsSqlToWhereText,
            UserReportsBtnInsSqlToWhereToolTip,
            UserReportsClausuleORDERBY,
            UserReportsTxtSQLOrderByToolTip,
            UserReportsBtnInsFieldToOrderbyText,
            UserReportsBtnInsFieldToOrderbyToolTip,
            UserReportsBtnInsSqlToOrderbyText,
            UserReportsBtnInsSqlToOrderbyToolTip,
            UserReportsChkIsPublicText,
            UserReportsChkIsPublicToolTip,
            UserReportsBtnSaveReportText,
            UserReportsBtnSaveReportToolTip,
            UserReportsBtnDeleteReportText,
            UserReportsBtnDeleteReportToolTip,
            UserReportsBtnCopyReportText,
            UserReportsBtnCopyReportToolTip,
            UserReportsDdlReportsAbsenceText,
            UserReportsLblInfoSaveDataMsg,
            UserReportsLblInfoDeleteDataMsg,
            UserReportsBtnReportShowTextHide,
            UserReportsLblInfoCopyDataMsg,
            UserReportsParamFieldRequireMsg,
            UserReportsParamFieldNTXValidateMsg,
            UserReportsParamFieldDTXValidateMsg,
            UserReportTablesTableToReports,
            // UserReportTables
            UserReportTablesTable,
            UserReportTablesChkCheckedAllText,
            UserReportTablesBtnAddFields,
            UserReportTablesBtnRemoveFields,
            UserReportTablesLblInfoSaveDataMsg,
            UserReportTablesLblInfoDeleteDataMsg,
            SimpleControlRequireMsg,
            SimpleControlValidateMsg,
            SimpleControlDDDAbsenceText,
            SimpleBindTreeErrMsgFieldTreeParentID,
            SimpleBindTreeErrMsgFieldTreeID,
            SimpleBindTreeErrMsgFieldTreeDescription,
            DataSpyBtnSetDefaultText,
            DataSpySetDefaultMsg,
            DataSpyChkIsPublicText,
            GetFileBtnFileChangeText,
            DataSpySetDefaultMsgDel,
            DataSpyBtnAdvancedText,
            DataSpyBtnCloseText,
            Header_MenuInfo,
            Simple2OpenFlashChartLoading,
            // Messages of the Vision pages
            FilterLike,
            FilterLessThan,
            FilterGreaterThan,
            FilterLessThanEqualTo,
            FilterGreaterThanEqualTo,
            FilterNoEqualTo,
            /// <summary>
            /// DB_GetCustomMsg sends this member to the database as the text "SaveOK". The string
            /// overload turns "SaveOK" back into this member.
            /// </summary>
            SaveOK,
            Button_Add,
            Button_Remove,
            Button_Save,
            DataSpy_Set,
            DataSpy_Public,
            DataSpy_Advanced,
            Button_Close,
            DataSpy_Name,
            DataSpy_FilterStarts,
            DataSpy_FilterContain,
            DataSpy_FilterNotContain,
            DataSpy_FilterNotEnds,
            DataSpy_FilterGreaterThan,
            DataSpy_FilterLowerThan,
            DataSpy_SetMsgOK,
            DataSpy_SetMsgOK2,
            _17,
            _18,
            _135,
            HEADER_USERINFO,
            Instr_PageLocalized,
            UserMsg_GridView,
            UserMsgTooltip_GridView,
            UserMsg_TreeView,
            UserMsgTooltip_TreeView,
            UserMsgTooltip_New,
            UserMsgTooltip_Delete,
            UserMsgTooltip_Confirm,
            UserMsgTooltip_Save,
            UserMsg_Choose,
            UserMsg_Saved,
            UserMsgTooltip_ProcessConfirm,
            UserMsg_NoForm,
            UserMsg_RequireField,
            UserMsg_IncorrectValue,
            UserMsg_FilterContainWithCase,
            UserMsg_FilterContain,
            UserMsg_FilterStartWith,
            UserMsg_FilterEndtWith,
            UserMsg_FilterInterval,
            UserMsg_FilterIsNull,
            UserMsg_Blank,
            UserMsgError_TreeMustHaveParentSettings,
            UserMsgError_TreeMustHaveKeySettings,
            UserMsgError_TreeMustHaveDescriptionSettings,
            FieldRequired,
            FieldInvalid,
            VC_EMPTYITEM,
            eF_TreeSelectD,
            eF_TreeSelectV,
            eF_TreeSelectT,
            MSG129,
            MSG130,
            MSG131,
            ARxMsg25,
            ARxMsg26,
            ARxMsg27,
            ARxMsg28,
            ARxMsg41,
            ARxMsg43,
            ARxMsg46,
            ARxMsg45,
            ARxMsg38,
            ARxMsg39,
            Save,
            ListFilter,
            Watting_3,
            No_parameters,
            TREE_NOT_PARENTKEY,
            TREE_NOT_KEY,
            TREE_NOT_DESCRIPTION,
            Selectone,
            FORM_MSG_FID_NIE_ISTNIEJE,
            Select_Value,
            dett_row,
            dett_row_,
            dett_tree,
            dett_tree_,
            add_record_,
            delete_record_,
            delete_question,
            save_record_,
            remove_filters,
            constRequirePrompt,
            constValidateErrMessage,
            constFilterContain,
            constFilterNoContain,
            constFilterBegin,
            constFilterEnd,
            constFilterRegExp,
            constFilterSQLExp,
            _Confirmdelete44,
            /// <summary>
            /// DB_GetCustomMsg sends this entire name as the ObjectID, so a database row for it
            /// must use exactly the same spelling.
            /// </summary>
            NoFieldtreeparentidforgroupingmethod_NoFieldtreeparentidforgroupingmethod129,
            NoFieldtreeidforgroupingmethod_NoFieldtreeidforgroupingmethod130,
            NoFieldtreedescriptionforgroupingmethod_NoFieldtreedescriptionforgroupingmethod131,
            DP_PARENTID,
            DP_ID,
            DP_DESCRIPTION,
            Intro_Caption163,
            UserReports_Tip1,
            UserReports_Caption1,
            UserReports_Tip2,
            Caption_Activate,
            UserReports_Tip3,
            UserReports_Caption2,
            UserReports_Tip4,
            UserReports_Tip5,
            UserReports_Tip6,
            UserReports_Tip7,
            UserReports_Caption3,
            UserReports_Caption4,
            UserReports_Tip10,
            UserReports_Caption5,
            UserReports_Tip11,
            UserReports_Caption6,
            UserReports_Tip12,
            UserReports_Tip13,
            UserReports_Tip14,
            UserReports_Tip17,
            UserReports_Tip18,
            UserReports_Caption7,
            UserReports_Caption8,
            UserReports_Tip19,
            UserReports_Caption9,
            UserReports_Caption10,
            UserReports_Tip22,
            UserReports_Caption11,
            UserReports_Tip23,
            UserReports_Caption12,
            UserReports_Tip24,
            UserReports_Caption13,
            UserReports_Caption14,
            UserReports_Tip26,
            UserReports_Caption15,
            UserReports_Tip27,
            UserReports_Caption16,
            UserReports_Tip28,
            UserReports_Caption17,
            UserReports_Tip29,
            UserReports_Caption18,
            UserReports_Tip30,
            UserReports_Caption19,
            UserReports_Tip31,
            Common_SelectData,
            Common_DataSaved,
            Common_Back,
            UserReports_Caption20,
            Common_ReqFieldData,
            UserReports_IncorrectData1,
            UserReports_IncorrectData2,
            UserReports_Param1,
            UserReports_Param2,
            UserReports_Param3,
            UserReports_Param4,
            DoReportTableCheckedAll,
            DoReportTableAdd,
            DoReportTableRemove,
            DoReportTableColumnAdded,
            /// <summary>
            /// Last member. Its built-in text sits at its ordinal in Messages, and any member added
            /// after it needs its text at the matching position there.
            /// </summary>
            DoReportTableColumnRemoved
        }
    }
}
