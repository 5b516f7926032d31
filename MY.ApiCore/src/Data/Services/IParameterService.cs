/*
 * Declares the contract for configurable parameters built from type records, scopes, groups,
 * definitions and per-scope values. A definition takes the ids of an existing group and scope plus
 * a CLR Type and a default value, so those records are added first. Values are then read, written
 * or reset by naming a parameter and a scope, each by int id or string code, together with an int
 * scopeReference. Every operation has a synchronous form and a Task-returning twin with the same
 * arguments.
 */
using MY.ApiCore.Models;

namespace MY.ApiCore.Data.Services
{
    public interface IParameterService
    {
        // Types

        TypeModel AddTypeModel(Type type);

        Task<TypeModel> AddTypeModelAsync(Type type);

        /// <summary>
        /// Type records can be looked up by numeric id or by string code, each returning a single
        /// TypeModel.
        /// </summary>
        TypeModel GetTypeModel(int id);

        TypeModel GetTypeModel(string code);

        Task<TypeModel> GetTypeModelAsync(int id);

        Task<TypeModel> GetTypeModelAsync(string code);


        // Scopes

        ParameterScope AddParameterScope(string code, string info, int? parentScopeId = null, int? typeId = null);

        /// <summary>
        /// parentScopeId and typeId default to null, so a scope can be added with neither a parent
        /// nor a type link.
        /// </summary>
        Task<ParameterScope> AddParameterScopeAsync(string code, string info, int? parentScopeId = null, int? typeId = null);

        ParameterScope GetParameterScope(int id);

        /// <summary>
        /// Same lookup pair as for types: a scope is found by its id or by its code.
        /// </summary>
        ParameterScope GetParameterScope(string code);

        Task<ParameterScope> GetParameterScopeAsync(int id);

        Task<ParameterScope> GetParameterScopeAsync(string code);


        // Groups

        ParameterGroup AddParameterGroup(string code, string info);

        /// <summary>
        /// A group carries only a code and an info text, with no link to a scope or type.
        /// </summary>
        Task<ParameterGroup> AddParameterGroupAsync(string code, string info);

        ParameterGroup GetParameterGroup(int id);

        ParameterGroup GetParameterGroup(string code);

        Task<ParameterGroup> GetParameterGroupAsync(int id);

        Task<ParameterGroup> GetParameterGroupAsync(string code);

        /// <summary>
        /// Unlike types, scopes and definitions, groups can also be listed in full.
        /// </summary>
        IEnumerable<ParameterGroup> GetParameterGroups();

        Task<IEnumerable<ParameterGroup>> GetParameterGroupsAsync();


        // Definitions

        ParameterDefinition AddParameterDefinition(string code, string info, int parameterGroupId, int parameterScopeId, Type type, object defaultValue);

        /// <summary>
        /// defaultValue is typed object, so nothing at compile time ties it to the Type argument.
        /// </summary>
        Task<ParameterDefinition> AddParameterDefinitionAsync(string code, string info, int parameterGroupId, int parameterScopeId, Type type, object defaultValue);

        ParameterDefinition GetParameterDefinition(int id);

        ParameterDefinition GetParameterDefinition(string code);

        Task<ParameterDefinition> GetParameterDefinitionAsync(int id);

        Task<ParameterDefinition> GetParameterDefinitionAsync(string code);


        // Scope Params

        IEnumerable<ParameterValue> GetParametersForScope(int scopeId, int scopeReference);

        /// <summary>
        /// Returns the values held for one scope and scopeReference; the scope may be named by id
        /// or, here, by code.
        /// </summary>
        IEnumerable<ParameterValue> GetParametersForScope(string scopeCode, int scopeReference);

        Task<IEnumerable<ParameterValue>> GetParametersForScopeAsync(int scopeId, int scopeReference);

        Task<IEnumerable<ParameterValue>> GetParametersForScopeAsync(string scopeCode, int scopeReference);


        // Get related scope parameter by parameter code and scope code/id

        ParameterValue GetParameter(string parameterCode, int scopeId, int scopeReference);

        /// <summary>
        /// The four GetParameter overloads cover each mix of parameter id or code with scope id or
        /// code.
        /// </summary>
        ParameterValue GetParameter(string parameterCode, string scopeCode, int scopeReference);

        ParameterValue GetParameter(int parameterId, int scopeId, int scopeReference);

        ParameterValue GetParameter(int parameterId, string scopeCode, int scopeReference);

        Task<ParameterValue> GetParameterAsync(string parameterCode, int scopeId, int scopeReference);

        Task<ParameterValue> GetParameterAsync(string parameterCode, string scopeCode, int scopeReference);

        Task<ParameterValue> GetParameterAsync(int parameterId, int scopeId, int scopeReference);

        Task<ParameterValue> GetParameterAsync(int parameterId, string scopeCode, int scopeReference);


        // Set related scope parameter by parameter code and scope code/id

        ParameterValue SetParameter(int parameterId, int scopeId, int scopeReference, object value);

        /// <summary>
        /// value is passed as object, so one signature serves parameters of any Type.
        /// </summary>
        ParameterValue SetParameter(int parameterId, string scopeCode, int scopeReference, object value);

        ParameterValue SetParameter(string parameterCode, int scopeId, int scopeReference, object value);

        ParameterValue SetParameter(string parameterCode, string scopeCode, int scopeReference, object value);

        Task<ParameterValue> SetParameterAsync(int parameterId, int scopeId, int scopeReference, object value);

        Task<ParameterValue> SetParameterAsync(int parameterId, string scopeCode, int scopeReference, object value);

        Task<ParameterValue> SetParameterAsync(string parameterCode, int scopeId, int scopeReference, object value);

        Task<ParameterValue> SetParameterAsync(string parameterCode, string scopeCode, int scopeReference, object value);


        // Reset related scope parameter by parameter code and scope code/id

        ParameterValue ResetParameter(int parameterId, int scopeId, int scopeReference);

        /// <summary>
        /// Reset takes the same keys as SetParameter but no value, and still returns a
        /// ParameterValue.
        /// </summary>
        ParameterValue ResetParameter(int parameterId, string scopeCode, int scopeReference);

        ParameterValue ResetParameter(string parameterCode, int scopeId, int scopeReference);

        ParameterValue ResetParameter(string parameterCode, string scopeCode, int scopeReference);

        Task<ParameterValue> ResetParameterAsync(int parameterId, int scopeId, int scopeReference);

        Task<ParameterValue> ResetParameterAsync(int parameterId, string scopeCode, int scopeReference);

        Task<ParameterValue> ResetParameterAsync(string parameterCode, int scopeId, int scopeReference);

        /// <summary>
        /// The async reset overloads mirror the synchronous ones key for key.
        /// </summary>
        Task<ParameterValue> ResetParameterAsync(string parameterCode, string scopeCode, int scopeReference);
    }
}
