/*
 * Links the properties panel and the editor in two directions: UpdateUI pushes a snapshot of the
 * selection to the panel, while the Change and Revert methods send edits back. Many edit methods
 * take an IPropertySetter beside the value, but the ease, media size, callout type and shape,
 * audio and quiz calls do not. The thumbnail requests and ThumbnailLoadedEventArgs both carry an
 * object id and a request source string that callers can compare.
 */
using System;
using System.Collections.Generic;
using InteropDependencies.Annotations;
using InteropDependencies.Effects;
using InteropDependencies.Model;
using InteropDependencies.Thumbnail;

namespace InteropDependencies.PropertiesPanel
{
    /// <summary>
    /// The editor's properties-panel gate: reports the selection's state and applies the panel's
    /// edits to the selected media.
    /// </summary>
    public interface IPropertiesPanel
    {
        event EventHandler<UpdateUIEventArgs> UpdateUI;
        event EventHandler<ThumbnailLoadedEventArgs> ThumbnailLoaded;
        event EventHandler PropertiesPanelReset;

        bool IsReady { get; }
        void ForceUIUpdate();

        void ChangeMediaSize(double width, double height);
        void RevertMediaSize();
        void ChangeScale(double scale, IPropertySetter setter);
        void ChangeDoublePropertyValue(PropertyType propertyType, double value, IPropertySetter setter);
        void RevertPropertyValue(PropertyType propertyType, IPropertySetter setter);
        /// <summary>
        /// The plural form of RevertPropertyValue: several properties go through one call with one
        /// setter.
        /// </summary>
        void RevertPropertyValues(IEnumerable<PropertyType> propertyTypes, IPropertySetter setter);
        /// <summary>
        /// Returns both dimensions through ref parameters, so callers must pass ints that are
        /// already assigned and that the call may overwrite.
        /// </summary>
        void GetCurrentDimensions(ref int width, ref int height);

        /// <summary>
        /// Here an effect is named by a string, while IsEffectBypassed identifies it by an
        /// EffectDef, which compares by model name and category.
        /// </summary>
        void ChangeEffectPropertyValue(string effectName, DynamicProperty property, IPropertySetter setter);
        void RevertEffectPropertyValue(string effectName, DynamicProperty property, IPropertySetter setter);
        void RevertAllEffectProperties(string effectName, IPropertySetter setter);
        void ChangeEffectEaseIn(string effectName, double easeInSeconds);
        void ChangeEffectEaseOut(string effectName, double easeOutSeconds);
        void RevertEffectEaseIn(string effectName);
        void RevertEffectEaseOut(string effectName);
        void ChangeEffectIntPropertyValue(PropertyType propertyType, int value, IPropertySetter setter);
        void ChangeEffectDoublePropertyValue(PropertyType propertyType, double value, IPropertySetter setter);
        bool IsEffectBypassed(EffectDef effectDef);

        void ChangeCalloutType(CalloutType calloutType, string calloutFile, string type);
        void ChangeCalloutStringPropertyValue(CalloutType calloutType, PropertyType propertyType, string value);
        void ChangeAnnotationDoubleProperty(CalloutType calloutType, PropertyType propertyType, double value, IPropertySetter setter);
        void ChangeAnnotationColorProperty(CalloutType calloutType, CalloutPropertyType propertyType, AnnotationColor color, IPropertySetter setter);
        void RevertCalloutShape(CalloutType calloutType);
        void RevertCalloutSectionPropertyValue(PropertyType propertyType, CalloutType calloutType, IPropertySetter setter);
        /// <summary>
        /// Reverts a sequence of callout properties in one call, which ties all of them to one
        /// setter and one callout type.
        /// </summary>
        void RevertCalloutSectionPropertyValues(IEnumerable<PropertyType> propertyTypes, CalloutType calloutType, IPropertySetter setter);
        /// <summary>
        /// Combines the callout reverts: a flag for the shape plus a list of properties, in one
        /// call with one setter.
        /// </summary>
        void RevertCallout(bool revertShape, IEnumerable<PropertyType> propertyTypes, IPropertySetter setter, CalloutType calloutType);

        /// <summary>
        /// Returns nothing; the loaded image arrives separately with ThumbnailLoadedEventArgs,
        /// which has Id and RequestSource fields to compare with these arguments.
        /// </summary>
        void LoadThumbnailForMarker(ObjectId markerId, string requestSource, int width, int height);
        void LoadMediaThumbnailForMarker(ObjectId markerId, ObjectId mediaId, string requestSource, int width, int height);

        void ChangeMixToMono(bool mixToMono);
        void ChangeGain(double gain);
        bool CanSetShouldApplyLoudnessNormalization();
        void SetShouldApplyLoudnessNormalization(bool shouldApply);

        int GetMaxAnswers();
        int GetMaxQuizTextLength();
        void SetQuizName(string name);
        void SetQuizResults(bool results);
        void SetQuizGraded(bool graded);
        void AddQuizQuestion();
        void MoveQuestionIndex(int oldIndex, int newIndex);
    }
}
