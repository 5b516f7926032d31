/*
 * Stores configuration parameters in a hierarchy of scopes and resolves their effective values.
 * Scopes, groups, type entries and definitions are created and looked up through repositories. A
 * value row is keyed by definition, scope id and a scope reference, an int naming one record of
 * the scope's type. Reading walks from a scope up through its parents, gathers each scope's
 * definitions and the values stored for the matching reference, translates the reference into the
 * parent record's id on the way, and fills in defaults for definitions that have no stored value.
 * Writing and resetting first check that the definition's scope lies in the target scope's chain,
 * then insert or update one value row and save at once.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using MY.ApiCore.Data.Repositories;
using MY.ApiCore.Data.Services;
using MY.ApiCore.MinimalApi.Extensions;
using MY.ApiCore.Models;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace MY.ApiCore.Data.Concretes;

/// <summary>
/// Holds one context and one repository per entity type, and keeps no state of its own beyond them,
/// so each call reads the database afresh through these members.
/// </summary>
public class ParameterService : IParameterService
{
    /// <summary>
    /// The context is used directly where a query spans several entity sets or must save: the union
    /// queries of the chain resolution, GetElement for scope records, and the value insert or
    /// update.
    /// </summary>
    private readonly Context _context;
    private readonly ILogger<ParameterService> _logger;
    private readonly IRepository<ParameterScope> _scopeRepo;
    private readonly IRepository<ParameterGroup> _groupRepo;
    private readonly IRepository<ParameterDefinition> _definitionRepo;
    private readonly IRepository<TypeModel> _typeRepo;

    public ParameterService(Context context, ILogger<ParameterService> logger, IRepository<ParameterScope> scopeRepo, IRepository<ParameterGroup> groupRepo, IRepository<ParameterDefinition> definitionRepo, IRepository<TypeModel> typeRepo)
    {
        _context = context;
        _logger = logger;
        _scopeRepo = scopeRepo;
        _groupRepo = groupRepo;
        _definitionRepo = definitionRepo;
        _typeRepo = typeRepo;
    }

    #region Parameter Scope Methods

    /// <summary>
    /// Stores the optional parent and type ids as given, with no lookup of them here, and returns
    /// whatever the repository's Add returns. The parent id is what later links this scope into a
    /// chain, and the type id decides whether its references can be translated to a parent record.
    /// </summary>
    public ParameterScope AddParameterScope(string code, string info, int? parentScopeId = null, int? typeId = null)
    {
        var newScope = new ParameterScope
        {
            Code = code,
            Info = info,
            ParentScopeId = parentScopeId,
            TypeId = typeId
        };

        return _scopeRepo.Add(newScope);
    }

    /// <summary>
    /// Same construction as AddParameterScope, awaiting the repository's AddAsync instead.
    /// </summary>
    public async Task<ParameterScope> AddParameterScopeAsync(string code, string info, int? parentScopeId = null, int? typeId = null)
    {
        var newScope = new ParameterScope
        {
            Code = code,
            Info = info,
            ParentScopeId = parentScopeId,
            TypeId = typeId
        };

        return await _scopeRepo.AddAsync(newScope);
    }

    /// <summary>
    /// Fetches by primary key through the repository; the result for an id that does not exist is
    /// whatever the repository returns.
    /// </summary>
    public ParameterScope GetParameterScope(int id)
    {
        return _scopeRepo.Get(id);
    }

    public async Task<ParameterScope> GetParameterScopeAsync(int id)
    {
        return await _scopeRepo.GetAsync(id);
    }
    /// <summary>
    /// Looks up by Code with GetSingle, so a code is expected to name one scope; the outcome for
    /// zero or several matches is decided by the repository.
    /// </summary>
    public ParameterScope GetParameterScope(string code)
    {
        return _scopeRepo.GetSingle(m => m.Code == code);
    }

    public async Task<ParameterScope> GetParameterScopeAsync(string code)
    {
        return await _scopeRepo.GetSingleAsync(m => m.Code == code);
    }

    #endregion

    #region Parameter Group Methods

    /// <summary>
    /// Groups carry only a code and info here; definitions point at them through ParameterGroupId.
    /// </summary>
    public ParameterGroup AddParameterGroup(string code, string info)
    {
        ParameterGroup newGroup = new ParameterGroup
        {
            Code = code,
            Info = info
        };

        return _groupRepo.Add(newGroup);
    }

    public async Task<ParameterGroup> AddParameterGroupAsync(string code, string info)
    {
        ParameterGroup newGroup = new ParameterGroup
        {
            Code = code,
            Info = info
        };

        return await _groupRepo.AddAsync(newGroup);
    }

    public ParameterGroup GetParameterGroup(int id)
    {
        return _groupRepo.Get(id);
    }

    public async Task<ParameterGroup> GetParameterGroupAsync(int id)
    {
        return await _groupRepo.GetAsync(id);
    }

    /// <summary>
    /// Code lookup follows the same single-match rule as the scope lookup by code.
    /// </summary>
    public ParameterGroup GetParameterGroup(string code)
    {
        return _groupRepo.GetSingle(m => m.Code == code);
    }

    public async Task<ParameterGroup> GetParameterGroupAsync(string code)
    {
        return await _groupRepo.GetSingleAsync(m => m.Code == code);
    }

    /// <summary>
    /// Returns every group from the repository without any filter.
    /// </summary>
    public IEnumerable<ParameterGroup> GetParameterGroups()
    {
        return _groupRepo.GetAll();
    }

    public async Task<IEnumerable<ParameterGroup>> GetParameterGroupsAsync()
    {
        return await _groupRepo.GetAllAsync();
    }

    #endregion


    /// <summary>
    /// Get-or-add keyed on the short Type.Name, so no namespace is compared:
    /// AddTypeModel(typeof(int)) looks for Code "Int32" and returns that entry if present,
    /// otherwise adds a new TypeModel built from the type. Two types with the same Name in
    /// different namespaces share one entry.
    /// </summary>
    public TypeModel AddTypeModel(Type type)
    {
        var typeModel = _typeRepo.GetSingle(m => m.Code == type.Name);
        if (typeModel == null)
        {
            typeModel = new TypeModel(type);
            _typeRepo.Add(typeModel);
        }

        return typeModel;
    }

    /// <summary>
    /// Same get-or-add as AddTypeModel; the lookup and the add are two separate awaited repository
    /// calls.
    /// </summary>
    public async Task<TypeModel> AddTypeModelAsync(Type type)
    {
        var typeModel = await _typeRepo.GetSingleAsync(m => m.Code == type.Name);
        if (typeModel == null)
        {
            typeModel = new TypeModel(type);
            await _typeRepo.AddAsync(typeModel);
        }

        return typeModel;
    }

    public TypeModel GetTypeModel(int id)
    {
        return _typeRepo.Get(id);
    }

    public Task<TypeModel> GetTypeModelAsync(int id)
    {
        return _typeRepo.GetAsync(id);
    }

    /// <summary>
    /// Type entries are matched on Code, the same key that AddTypeModel and AddParameterDefinition
    /// compare with Type.Name.
    /// </summary>
    public TypeModel GetTypeModel(string code)
    {
        return _typeRepo.GetSingle(m => m.Code == code);
    }

    public Task<TypeModel> GetTypeModelAsync(string code)
    {
        return _typeRepo.GetSingleAsync(m => m.Code == code);
    }
/// <summary>
/// The type must already be registered through AddTypeModel, and the default must have exactly that
/// runtime type. The definition object is filled before the checks but is discarded if either check
/// throws, so nothing reaches the repository on failure.
/// </summary>
public ParameterDefinition AddParameterDefinition(string code, string info, int parameterGroupId, int parameterScopeId, Type type, object defaultValue)
{
    ParameterDefinition newDefinition = new ParameterDefinition();
    newDefinition.Code = code;
    newDefinition.Info = info;
    newDefinition.ParameterGroupId = parameterGroupId;
    newDefinition.ParameterScopeId = parameterScopeId;

    // A type that was never added through AddTypeModel fails here with KeyNotFoundException,
    // before the default value is looked at.
    var typeModel = _typeRepo.GetSingle(m => m.Code == type.Name);
    if (typeModel == null)
    {
        throw new KeyNotFoundException($"{type.Name} is not a defined type");
    }

    // Exact type equality, not assignability: with type typeof(long) and a boxed int default of 5,
    // the types Int64 and Int32 differ and InvalidCastException is thrown. A null default fails
    // already on GetType with NullReferenceException.
    Type defaultValueType = defaultValue.GetType();

    if (defaultValueType != type)
    {
        throw new InvalidCastException(
            $"Given parameter [defultValue]({defaultValueType}) is not of type [type]({type})");
    }

    // Only after both checks pass does the definition get its type id and default value.
    newDefinition.TypeId = typeModel.Id;
    newDefinition.DefaultValue = defaultValue;

    return _definitionRepo.Add(newDefinition);
}

/// <summary>
/// Same checks, in the same order, as AddParameterDefinition; only the type lookup and the add are
/// awaited.
/// </summary>
public async Task<ParameterDefinition> AddParameterDefinitionAsync(string code, string info, int parameterGroupId, int parameterScopeId, Type type, object defaultValue)
{
    ParameterDefinition newDefinition = new ParameterDefinition();
    newDefinition.Code = code;
    newDefinition.Info = info;
    newDefinition.ParameterGroupId = parameterGroupId;
    newDefinition.ParameterScopeId = parameterScopeId;

    var typeModel = await _typeRepo.GetSingleAsync(m => m.Code == type.Name);
    if (typeModel == null)
    {
        throw new KeyNotFoundException($"{type.Name} is not a defined type");
    }

    Type defaultValueType = defaultValue.GetType();

    if (defaultValueType != type)
    {
        throw new InvalidCastException(
            $"Given parameter [defultValue]({defaultValueType}) is not of type [type]({type})");
    }

    newDefinition.TypeId = typeModel.Id;
    newDefinition.DefaultValue = defaultValue;

    return await _definitionRepo.AddAsync(newDefinition);
}

/// <summary>
/// Definition lookups are reused by GetParameter for the default fallback and by every Set and
/// Reset overload for validation.
/// </summary>
public ParameterDefinition GetParameterDefinition(int id)
{
    return _definitionRepo.Get(id);
}

public async Task<ParameterDefinition> GetParameterDefinitionAsync(int id)
{
    return await _definitionRepo.GetAsync(id);
}

/// <summary>
/// Lookup by Code through GetSingle, with the same single-match rule as scopes and groups.
/// </summary>
public ParameterDefinition GetParameterDefinition(string code)
{
    return _definitionRepo.GetSingle(m => m.Code == code);
}

public async Task<ParameterDefinition> GetParameterDefinitionAsync(string code)
{
    return await _definitionRepo.GetSingleAsync(m => m.Code == code);
}

/// <summary>
/// Returns the given scope first and then each ancestor up to the root: a scope C whose parent is
/// B, whose parent is A, gives [C, B, A]. GetParametersForScopeChain relies on this order, child
/// first.
/// </summary>
private static IEnumerable<ParameterScope> GetScopeChainInternal(ParameterScope currentScope)
{
    var scopeChain = new List<ParameterScope>();
    // A null start means the scope lookup found nothing, and it is reported as
    // KeyNotFoundException before any walk.
    if (currentScope == null)
        throw new KeyNotFoundException("Scope could not be found");
    scopeChain.Add(currentScope);

    // The loop ends only at a scope whose ParentScope is null, so parent links must not form a
    // cycle.
    while (currentScope.ParentScope != null)
    {
        currentScope = currentScope.ParentScope;
        scopeChain.Add(currentScope);
    }

    return scopeChain;
}

/// <summary>
/// Includes ScopeType as well as ParentScope because the reference translation in
/// GetParametersForScopeChain reads each scope's type.
/// </summary>
private IEnumerable<ParameterScope> GetScopeChain(string code)
{
    // The scope comes with its ParentScope; the scopes further up load lazily as the walk reaches
    // them.
    var currentScope = _scopeRepo.GetAll(null, "ParentScope", "ScopeType").FirstOrDefault(m => m.Code == code);

    return GetScopeChainInternal(currentScope);
}

/// <summary>
/// Same as the code overload, matching the start scope by primary key instead.
/// </summary>
private IEnumerable<ParameterScope> GetScopeChain(int scopeId)
{
    var scope = _scopeRepo.GetAll(null, "ParentScope", "ScopeType").FirstOrDefault(m => m.Id == scopeId);

    return GetScopeChainInternal(scope);
}

/// <summary>
/// GetAllAsync yields a query that FirstOrDefaultAsync then runs; only this first lookup is
/// awaited, while the parent walk in GetScopeChainInternal runs synchronously.
/// </summary>
private async Task<IEnumerable<ParameterScope>> GetScopeChainAsync(int scopeId)
{
    var scope = await (await _scopeRepo.GetAllAsync(null, "ParentScope", "ScopeType")).FirstOrDefaultAsync(m => m.Id == scopeId);

    return GetScopeChainInternal(scope);
}

private async Task<IEnumerable<ParameterScope>> GetScopeChainAsync(string code)
{
    var scope = await (await _scopeRepo.GetAllAsync(null, "ParentScope", "ScopeType")).FirstOrDefaultAsync(m => m.Code == code);

    return GetScopeChainInternal(scope);
}

/// <summary>
/// Builds a composable query, executed only when enumerated: every definition attached to a scope
/// with this code.
/// </summary>
private IQueryable<ParameterDefinition> GetParameterDefinitionsForScopeInternal(string scopeCode)
{
    return _scopeRepo.GetAll(m => m.Code == scopeCode)
        .SelectMany(m => m.ParameterDefinitions);
}

/// <summary>
/// Same as the code overload, matching the scope by id.
/// </summary>
private IQueryable<ParameterDefinition> GetParameterDefinitionsForScopeInternal(int scopeId)
{
    return _scopeRepo.GetAll(m => m.Id == scopeId)
        .SelectMany(m => m.ParameterDefinitions);
}

/// <summary>
/// Takes the values of the definitions owned by the scope and keeps those with the given reference.
/// Values are found through the definition's owning scope, not filtered on the value row's own
/// ParameterScopeId.
/// </summary>
private IQueryable<ParameterValue> GetParametersForScopeInternal(string scopeCode, int scopeReference)
{
    return GetParameterDefinitionsForScopeInternal(scopeCode).SelectMany(m => m.ParameterValues)
        .Where(m => m.ScopeReference == scopeReference);
}

/// <summary>
/// Same as the code overload, selecting the scope by id.
/// </summary>
private IQueryable<ParameterValue> GetParametersForScopeInternal(int scopeId, int scopeReference)
{
    return GetParameterDefinitionsForScopeInternal(scopeId).SelectMany(m => m.ParameterValues)
        .Where(m => m.ScopeReference == scopeReference);
}

/// <summary>
/// Resolves the effective values for a reference over a chain ordered child first. Take the chain
/// [Order, Customer] with reference 42: Order's definitions and the values with reference 42 are
/// added, then Order record 42 is loaded and its CustomerId read, say 7, so Customer's values are
/// matched with reference 7. Definitions with no stored value along the chain come back as
/// synthesized defaults.
/// </summary>
private IEnumerable<ParameterValue> GetParametersForScopeChain(int scopeReference, IEnumerable<ParameterScope> scopeChain)
{
    // Starts as the caller's reference and is replaced at each step with the id of the parent
    // record, so each scope is queried with its own record's id.
    int currentReference = scopeReference;

    // Ugly but it's a solution I guess
    // Workaround: https://stackoverflow.com/questions/49654838/empty-iqueryable-to-concat-etc
    var scopeValues = _context.ParameterValues.Where(m => false);
    // A query that is always empty and has the same element type as the per-scope queries, so it
    // can be extended with Union inside the loop.
    // No Include on either side of the unions below: EF cannot translate a set operation over collection includes,
    // and the navigations load lazily.
    var scopeDefinitions = _context.ParameterScopes
        .SelectMany(m => m.ParameterDefinitions)
        .Where(m => false);

    // Get all definitions and all values of given scope chain
    foreach (var scope in scopeChain)
    {
        // Union drops duplicate rows, so a definition or value reached through more than one scope
        // appears once in the combined query.
        scopeDefinitions = scopeDefinitions.Union(GetParameterDefinitionsForScopeInternal(scope.Code));
        scopeValues = scopeValues.Union(GetParametersForScopeInternal(scope.Code, currentReference));

        // The root scope needs no translation, since no further scope follows it.
        if (scope.ParentScope != null)
        {
            // Loads the record that the current reference points at, using the current scope's
            // type. It is needed to read the id of the parent record. A scope without a type has none.
            var dbScope = scope.ScopeType == null ? null : _context.GetElement(scope.ScopeType.Type, currentReference);

            // A parent without a type has no records to point at, so its values are matched with
            // reference 0, the same reference that synthesized defaults carry.
            if (scope.ParentScope?.ScopeType == null)
                currentReference = 0;
            else
            {

                // The property read on the child record is the parent type's Name plus "Id", for
                // example CustomerId on an Order record when the parent's type is Customer.
                var dbParentScopeType = scope.ParentScope.ScopeType.Type;
                var idPropInfo = dbScope?.GetType().GetProperty(dbParentScopeType.Name + "Id");
                // Without that record or property the walk stops here, and the remaining ancestor
                // scopes add neither values nor definitions.
                if (idPropInfo == null)
                    break;
                
                var idValObj = idPropInfo.GetValue(dbScope);
                if (idValObj is not int idVal)
                    break;
                
                // From here on the parent scope, and any typeless ancestors above it, are queried
                // with this id.
                currentReference = idVal;
            }
        }
    }

    // Defaults are computed only for the definitions gathered from the scopes the walk reached.
    var missingValues = GetMissingDefaultParametersInternal(scopeDefinitions, scopeValues);
    // Each query is run once by ToList, and the two lists are merged in memory, stored values
    // first.
    return scopeValues.ToList().Union(missingValues.ToList());
}
    
    /// <summary>
    /// Selects the definitions whose id does not appear among the definitions of the existing
    /// values and projects each into a default value. For example, with definitions 1, 2 and 3 and
    /// stored values for 1 and 3, only definition 2 gets a default.
    /// </summary>
    private IQueryable<ParameterValue> GetMissingDefaultParametersInternal(IQueryable<ParameterDefinition> definitionsQuery, IQueryable<ParameterValue> existingParametersQuery)
    {
        var existingDefinitions = existingParametersQuery.Select(m => m.ParameterDefinition);
        // Ids are compared rather than entities so the Except can be translated to SQL.
        var missingDefinitionIdsQuery = definitionsQuery.Select(m => m.Id).Except(existingDefinitions.Select(m => m.Id));

        // ParameterScope is included so each default carries its scope. GetDefaultValue sits in
        // the final projection, which EF Core evaluates on the client for each returned row.
        var missingValues = definitionsQuery.Include(m => m.ParameterScope).Where(m => missingDefinitionIdsQuery.Contains(m.Id))
            .Select(m => GetDefaultValue(m));

        return missingValues;

    }

    /// <summary>
    /// Builds a value that is never saved: Id -1 marks it as synthesized, ScopeReference is 0, and
    /// the scope is the definition's own scope rather than the one asked for. A null definition, as
    /// from a failed lookup in GetParameter, raises ArgumentNullException.
    /// </summary>
    private static ParameterValue GetDefaultValue(ParameterDefinition definition)
    {
        if (definition == null)
            throw new ArgumentNullException(nameof(definition));
        
        return new ParameterValue
        {
            Id = -1,
            ParameterDefinition = definition,
            ParameterDefinitionId = definition.Id,
            ParameterScope = definition.ParameterScope,
            ParameterScopeId = definition.ParameterScopeId,
            Value = definition.DefaultValue,
            ScopeReference = 0
        };
    }

/// <summary>
/// Public entry point: builds the chain from the scope id, then resolves values over it; a missing
/// scope surfaces as KeyNotFoundException from the chain walk.
/// </summary>
public IEnumerable<ParameterValue> GetParametersForScope(int scopeId, int scopeReference)
{
    var scopeChain = GetScopeChain(scopeId);

    return GetParametersForScopeChain(scopeReference, scopeChain);
}

/// <summary>
/// Same as the id overload, starting from the scope code.
/// </summary>
public IEnumerable<ParameterValue> GetParametersForScope(string scopeCode, int scopeReference)
{
    var scopeChain = GetScopeChain(scopeCode);

    return GetParametersForScopeChain(scopeReference, scopeChain);
}

/// <summary>
/// Only the chain load is awaited; the resolution over the chain runs synchronously.
/// </summary>
public async Task<IEnumerable<ParameterValue>> GetParametersForScopeAsync(int scopeId, int scopeReference)
{
    var scopeChain = await GetScopeChainAsync(scopeId);

    return GetParametersForScopeChain(scopeReference, scopeChain);
}

public async Task<IEnumerable<ParameterValue>> GetParametersForScopeAsync(string scopeCode, int scopeReference)
{
    var scopeChain = await GetScopeChainAsync(scopeCode);

    return GetParametersForScopeChain(scopeReference, scopeChain);
}

/// <summary>
/// Looks only at the named scope and the reference exactly as given: no parent walk and no
/// translation of the reference. When no stored value matches, the default of the definition with
/// this code is returned, looked up by code alone.
/// </summary>
public ParameterValue GetParameter(string parameterCode, int scopeId, int scopeReference)
{
    var dbParam = GetParametersForScopeInternal(scopeId, scopeReference).FirstOrDefault(m =>
        m.ParameterDefinition.Code == parameterCode);

    if (dbParam != null)
        return dbParam;

    // Returns a synthesized default with Id -1, not a saved row.
    return GetDefaultValue(GetParameterDefinition(parameterCode));
}

public ParameterValue GetParameter(string parameterCode, string scopeCode, int scopeReference)
{
    var dbParam = GetParametersForScopeInternal(scopeCode, scopeReference).FirstOrDefault(m =>
        m.ParameterDefinition.Code == parameterCode);

    if (dbParam != null)
        return dbParam;

    return GetDefaultValue(GetParameterDefinition(parameterCode));
}

/// <summary>
/// The stored-value query is awaited, but the fallback definition lookup uses the synchronous
/// GetParameterDefinition.
/// </summary>
public async Task<ParameterValue> GetParameterAsync(string parameterCode, int scopeId, int scopeReference)
{
    var dbParam = await GetParametersForScopeInternal(scopeId, scopeReference).FirstOrDefaultAsync(m =>
        m.ParameterDefinition.Code == parameterCode);

    if (dbParam != null)
        return dbParam;

    // Same fallback as the synchronous overload, returning an unsaved default.
    return GetDefaultValue(GetParameterDefinition(parameterCode));
}

/// <summary>
/// Same lookup as the code and id overload, selecting the scope by code.
/// </summary>
public async Task<ParameterValue> GetParameterAsync(string parameterCode, string scopeCode, int scopeReference)
{
    var dbParam = await GetParametersForScopeInternal(scopeCode, scopeReference).FirstOrDefaultAsync(m =>
        m.ParameterDefinition.Code == parameterCode);

    if (dbParam != null)
        return dbParam;

    return GetDefaultValue(GetParameterDefinition(parameterCode));
}

/// <summary>
/// By-id form: matches the value's ParameterDefinitionId directly and falls back to the default of
/// the definition with that id.
/// </summary>
public ParameterValue GetParameter(int parameterId, int scopeId, int scopeReference)
{
    var dbParam = GetParametersForScopeInternal(scopeId, scopeReference).FirstOrDefault(m =>
        m.ParameterDefinitionId == parameterId);

    if (dbParam != null)
        return dbParam;

    return GetDefaultValue(GetParameterDefinition(parameterId));
}

/// <summary>
/// Same as the id overload, selecting the scope by code.
/// </summary>
public ParameterValue GetParameter(int parameterId, string scopeCode, int scopeReference)
{
    var dbParam = GetParametersForScopeInternal(scopeCode, scopeReference).FirstOrDefault(m =>
        m.ParameterDefinitionId == parameterId);

    if (dbParam != null)
        return dbParam;

    return GetDefaultValue(GetParameterDefinition(parameterId));
}

/// <summary>
/// The fallback definition lookup is synchronous here as well.
/// </summary>
public async Task<ParameterValue> GetParameterAsync(int parameterId, int scopeId, int scopeReference)
{
    var dbParam = await GetParametersForScopeInternal(scopeId, scopeReference).FirstOrDefaultAsync(m =>
        m.ParameterDefinitionId == parameterId);

    if (dbParam != null)
        return dbParam;

    return GetDefaultValue(GetParameterDefinition(parameterId));
}

/// <summary>
/// Same as the other id overloads, selecting the scope by code, with a synchronous fallback.
/// </summary>
public async Task<ParameterValue> GetParameterAsync(int parameterId, string scopeCode, int scopeReference)
{
    var dbParam = await GetParametersForScopeInternal(scopeCode, scopeReference).FirstOrDefaultAsync(m =>
        m.ParameterDefinitionId == parameterId);

    if (dbParam != null)
        return dbParam;

    return GetDefaultValue(GetParameterDefinition(parameterId));
}

/// <summary>
/// Inserts or updates the single row keyed by definition id, scope id and reference. The value is
/// stored as given, with no comparison to the definition's type. Called only after the public Set
/// overloads have validated the definition against the chain.
/// </summary>
private ParameterValue SetParameterInternal(int parameterId, int scopeId, int scopeReference, object value)
{
    // Queries the value set directly rather than going through a definition, so the match is on
    // the row's own ParameterScopeId.
    var exist = _context.Set<ParameterValue>().FirstOrDefault(m =>
        m.ParameterDefinitionId == parameterId && m.ParameterScopeId == scopeId &&
        m.ScopeReference == scopeReference);

    if (exist == null)
    {
        exist = new ParameterValue
        {
            ParameterDefinitionId = parameterId,
            ParameterScopeId = scopeId,
            ScopeReference = scopeReference
        };

        _context.Set<ParameterValue>().Add(exist);
    }

    // Assigned after the branch so the same line serves the update of an existing row and the fill
    // of a new one.
    exist.Value = value;
    // SaveChanges commits every change the context is tracking at this point, not only this row.
    _context.SaveChanges();

    return exist;
}

/// <summary>
/// Async twin of SetParameterInternal with the same key and the same save behaviour.
/// </summary>
private async Task<ParameterValue> SetParameterInternalAsync(int parameterId, int scopeId, int scopeReference, object value)
{
    var exist = await _context.Set<ParameterValue>().FirstOrDefaultAsync(m =>
        m.ParameterDefinitionId == parameterId && m.ParameterScopeId == scopeId &&
        m.ScopeReference == scopeReference);

    if (exist == null)
    {
        exist = new ParameterValue
        {
            ParameterDefinitionId = parameterId,
            ParameterScopeId = scopeId,
            ScopeReference = scopeReference
        };

        await _context.Set<ParameterValue>().AddAsync(exist);
    }

    exist.Value = value;
    await _context.SaveChangesAsync();

    return exist;
}

/// <summary>
/// The definition may belong to the target scope or any of its ancestors. With the chain [C, B, A],
/// a definition owned by A can be set on C, but one owned by C cannot be set on A and throws
/// InvalidOperationException.
/// </summary>
public ParameterValue SetParameter(int parameterId, int scopeId, int scopeReference, object value)
{
    // A missing definition is reported with NullReferenceException before the chain is loaded.
    var paramDef = GetParameterDefinition(parameterId);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = GetScopeChain(scopeId);
    // Contains compares the definition's scope with the chain entries using ParameterScope's
    // equality.
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    // The caller's scope id is stored as given, so the row is tied to the scope it was set on, not
    // to the scope that owns the definition.
    return SetParameterInternal(parameterId, scopeId, scopeReference, value);
}

/// <summary>
/// Same validation as the id overload; the numeric scope id has to be recovered from the chain.
/// </summary>
public ParameterValue SetParameter(int parameterId, string scopeCode, int scopeReference, object value)
{
    var paramDef = GetParameterDefinition(parameterId);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = GetScopeChain(scopeCode);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    // The chain entry with this code is the scope the walk started from, and its id keys the
    // stored row.
    var scopeId = scopeChain.FirstOrDefault(m => m.Code == scopeCode)?.Id;
    if (scopeId == null)
        throw new NullReferenceException("Scope not found!");

    return SetParameterInternal(parameterId, (int)scopeId, scopeReference, value);
}

/// <summary>
/// Async form of the id-and-scope-id overload, with the same validation order.
/// </summary>
public async Task<ParameterValue> SetParameterAsync(int parameterId, int scopeId, int scopeReference, object value)
{
    var paramDef = await GetParameterDefinitionAsync(parameterId);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = await GetScopeChainAsync(scopeId);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    return await SetParameterInternalAsync(parameterId, scopeId, scopeReference, value);
}

/// <summary>
/// Async form of the scope-code overload, taking the scope id from the start of the chain.
/// </summary>
public async Task<ParameterValue> SetParameterAsync(int parameterId, string scopeCode, int scopeReference, object value)
{
    var paramDef = await GetParameterDefinitionAsync(parameterId);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = await GetScopeChainAsync(scopeCode);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    var scopeId = scopeChain.FirstOrDefault(m => m.Code == scopeCode)?.Id;
    if (scopeId == null)
        throw new NullReferenceException("Scope not found!");

    return await SetParameterInternalAsync(parameterId, (int)scopeId, scopeReference, value);
}

/// <summary>
/// Code form: the definition is looked up by code, and its Id keys the stored row.
/// </summary>
public ParameterValue SetParameter(string parameterCode, int scopeId, int scopeReference, object value)
{
    var paramDef = GetParameterDefinition(parameterCode);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = GetScopeChain(scopeId);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    // Passes paramDef.Id, since the row is keyed by the definition's id, never its code.
    return SetParameterInternal(paramDef.Id, scopeId, scopeReference, value);
}

/// <summary>
/// Combines the code lookup of the definition with the scope-id recovery of the scope-code
/// overloads.
/// </summary>
public ParameterValue SetParameter(string parameterCode, string scopeCode, int scopeReference, object value)
{
    var paramDef = GetParameterDefinition(parameterCode);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = GetScopeChain(scopeCode);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    var scopeId = scopeChain.FirstOrDefault(m => m.Code == scopeCode)?.Id;
    if (scopeId == null)
        throw new NullReferenceException("Scope not found!");

    return SetParameterInternal(paramDef.Id, (int)scopeId, scopeReference, value);
}

/// <summary>
/// Also confirms that the chain contains a scope with the given id before the write.
/// </summary>
public async Task<ParameterValue> SetParameterAsync(string parameterCode, int scopeId, int scopeReference, object value)
{
    var paramDef = await GetParameterDefinitionAsync(parameterCode);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = await GetScopeChainAsync(scopeId);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    // The chain begins with the scope matched by this id, so the lookup is made against the
    // already loaded chain.
    var currentScope = scopeChain.FirstOrDefault(m => m.Id == scopeId);
    if (currentScope == null)
        throw new NullReferenceException("Scope not found!");

    return await SetParameterInternalAsync(paramDef.Id, scopeId, scopeReference, value);
}

/// <summary>
/// Async form of the code-and-scope-code overload.
/// </summary>
public async Task<ParameterValue> SetParameterAsync(string parameterCode, string scopeCode, int scopeReference, object value)
{
    var paramDef = await GetParameterDefinitionAsync(parameterCode);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = await GetScopeChainAsync(scopeCode);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    var scopeId = scopeChain.FirstOrDefault(m => m.Code == scopeCode)?.Id;
    if (scopeId == null)
        throw new NullReferenceException("Scope not found!");

    return await SetParameterInternalAsync(paramDef.Id, (int)scopeId, scopeReference, value);
}

/// <summary>
/// Writes the definition's default as a stored row instead of deleting the value, so later reads
/// return that row rather than a synthesized default with Id -1. The definition and chain checks
/// run here and again inside SetParameter.
/// </summary>
public ParameterValue ResetParameter(int parameterId, int scopeId, int scopeReference)
{
    var paramDef = GetParameterDefinition(parameterId);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = GetScopeChain(scopeId);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    // A null default is rejected before anything is written.
    if (paramDef.DefaultValue == null)
        throw new NullReferenceException("Default value is null");

    // Delegates to the matching SetParameter overload, which repeats the definition lookup and the
    // chain check, then saves.
    return SetParameter(parameterId, scopeId, scopeReference, paramDef.DefaultValue);
}

/// <summary>
/// Same as the id overload, with the scope given by code.
/// </summary>
public ParameterValue ResetParameter(int parameterId, string scopeCode, int scopeReference)
{
    var paramDef = GetParameterDefinition(parameterId);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = GetScopeChain(scopeCode);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    if (paramDef.DefaultValue == null)
        throw new NullReferenceException("Default value is null");

    return SetParameter(parameterId, scopeCode, scopeReference, paramDef.DefaultValue);
}

/// <summary>
/// Async form; delegates to SetParameterAsync after the same checks.
/// </summary>
public async Task<ParameterValue> ResetParameterAsync(int parameterId, int scopeId, int scopeReference)
{
    var paramDef = await GetParameterDefinitionAsync(parameterId);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = await GetScopeChainAsync(scopeId);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    if (paramDef.DefaultValue == null)
        throw new NullReferenceException("Default value is null");

    return await SetParameterAsync(parameterId, scopeId, scopeReference, paramDef.DefaultValue);
}

/// <summary>
/// Async reset with the scope given by code.
/// </summary>
public async Task<ParameterValue> ResetParameterAsync(int parameterId, string scopeCode, int scopeReference)
{
    var paramDef = await GetParameterDefinitionAsync(parameterId);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = await GetScopeChainAsync(scopeCode);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    if (paramDef.DefaultValue == null)
        throw new NullReferenceException("Default value is null");

    return await SetParameterAsync(parameterId, scopeCode, scopeReference, paramDef.DefaultValue);
}

/// <summary>
/// Code form of reset; the write goes through the code overload of SetParameter.
/// </summary>
public ParameterValue ResetParameter(string parameterCode, int scopeId, int scopeReference)
{
    var paramDef = GetParameterDefinition(parameterCode);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = GetScopeChain(scopeId);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    if (paramDef.DefaultValue == null)
        throw new NullReferenceException("Default value is null");

    return SetParameter(parameterCode, scopeId, scopeReference, paramDef.DefaultValue);
}

/// <summary>
/// Same as the code overload above, with the scope given by code.
/// </summary>
public ParameterValue ResetParameter(string parameterCode, string scopeCode, int scopeReference)
{
    var paramDef = GetParameterDefinition(parameterCode);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = GetScopeChain(scopeCode);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    if (paramDef.DefaultValue == null)
        throw new NullReferenceException("Default value is null");

    return SetParameter(parameterCode, scopeCode, scopeReference, paramDef.DefaultValue);
}

/// <summary>
/// Async code form; delegates to SetParameterAsync by code.
/// </summary>
public async Task<ParameterValue> ResetParameterAsync(string parameterCode, int scopeId, int scopeReference)
{
    var paramDef = await GetParameterDefinitionAsync(parameterCode);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = await GetScopeChainAsync(scopeId);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    if (paramDef.DefaultValue == null)
        throw new NullReferenceException("Default value is null");

    return await SetParameterAsync(parameterCode, scopeId, scopeReference, paramDef.DefaultValue);
}

/// <summary>
/// Async reset by parameter code and scope code, with the same checks before delegating.
/// </summary>
public async Task<ParameterValue> ResetParameterAsync(string parameterCode, string scopeCode, int scopeReference)
{
    var paramDef = await GetParameterDefinitionAsync(parameterCode);

    if (paramDef == null)
        throw new NullReferenceException("Parameter not found!");

    var parameterScope = paramDef.ParameterScope;

    var scopeChain = await GetScopeChainAsync(scopeCode);
    if (!scopeChain.Contains(parameterScope))
        throw new InvalidOperationException("Parameter is not valid in given scope.");

    if (paramDef.DefaultValue == null)
        throw new NullReferenceException("Default value is null");

    return await SetParameterAsync(parameterCode, scopeCode, scopeReference, paramDef.DefaultValue);
}
}
