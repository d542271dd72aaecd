/*
 * Keeps an ordered list of child grammar builder nodes and supplies the shared behaviour for
 * composite nodes. That behaviour covers adding children, copying them from another composite,
 * passing them to an element factory, estimating a count from the node's operator, and comparing
 * contents for equality. Optimize gathers direct children that carry a positive optimization
 * number into a sorted map keyed by that number plus one. It then clears numbers that conflict
 * inside a group and flags the grouped children as optimized. Collecting rewrites each child's
 * number, so the steps must run in the order collect, resolve, mark.
 */
using System;
using System.Security.Permissions;
using System.Security.Principal;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Security;
using Microsoft.Speech.Internal;
using Microsoft.Speech.Internal.SrgsParser;
using Microsoft.Speech.Recognition;
using Microsoft.Speech.Recognition.SrgsGrammar;

namespace Microsoft.Speech.Internal.GrammarBuilding {
    internal abstract class BuilderElements : GrammarBuilderBase {
        /// <summary>
        /// Children in insertion order; Equals compares them position by position, so order
        /// matters.
        /// </summary>
        private readonly List<GrammarBuilderBase> _items;
        
        internal List<GrammarBuilderBase> Items {
            get { return _items; }
        }

        internal BuilderElements() {
            this._items = new List<GrammarBuilderBase>();
        }

        /// <summary>
        /// Two composites are equal only when they have the same number of children and each pair
        /// at the same index is equal by that child's own Equals.
        /// </summary>
        public override bool Equals(object obj) {
            if (!(obj is BuilderElements)) {
                return false;
            }
            var list = this.Items;
            var items = ((BuilderElements)obj).Items;
            if (list.Count != items.Count) {
                return false;
            }
            for (var i = 0; i < list.Count; i++) {
                if (!list[i].Equals(items[i])) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A constant keeps equal instances hashing alike even though Items can change after the
        /// object is used as a key.
        /// </summary>
        public override int GetHashCode() {
            return 0;
        }

        protected void Optimize(Collection<RuleElement> newRules) {
            var dictionary = new SortedDictionary<int, Collection<BuilderElements>>();
            CollectOptimizationCandidates(dictionary);
            if (dictionary.Count <= 0) {
                return;
            }
            // The groups are copied first because ResolveOptimizationConflicts removes keys from
            // the dictionary while this loop runs.
            foreach (var group in new List<Collection<BuilderElements>>(dictionary.Values)) {
                ResolveOptimizationConflicts(dictionary);
                foreach (var element in group) {
                    if (!element.IsOptimized) {
                        element.IsOptimized = true;
                    }
                }
            }
        }

        /// <summary>
        /// A string becomes a Phrase child and a GrammarBuilder becomes a Sequence child; both end
        /// in the plain Add below.
        /// </summary>
        internal void Add(string phrase) {
            Add(new Phrase(phrase));
        }

        internal void Add(GrammarBuilder builder) {
            Add(new Sequence(builder));
        }

        internal void Add(GrammarBuilderBase item) {
            _items.Add(item);
        }

        /// <summary>
        /// Children are added by reference, so the source and this node share the same child
        /// objects afterwards.
        /// </summary>
        internal void CloneItems(BuilderElements builders) {
            foreach (var elements in builders.Items) {
                // A ChoiceList or OneOf repeated exactly once with a single child adds nothing, so
                // its child is added directly: a one-child OneOf with repeat 1..1 becomes that
                // child.
                if (elements is ChoiceList && elements.MinRepeat == 1 && elements.MaxRepeat == 1 && ((ChoiceList)elements).Children.Count == 1) {
                    Add(((ChoiceList)elements).Children[0]);
                }
                else if (elements is OneOf && elements.MinRepeat == 1 && elements.MaxRepeat == 1 && ((OneOf)elements).Children.Count == 1) {
                    Add(((OneOf)elements).Children[0]);
                }
                else {
                    Add(elements);
                }
            }
            // When the source is a RuleElement, this node must also be one, or the cast on the
            // Header copy throws.
            if (builders is RuleElement) {
                var element = (RuleElement)builders;
                IsOptimized = element.IsOptimized;
                IsVolatile = element.IsVolatile;
                ((RuleElement)this).Header = element.Header;
            }
            MinRepeat = builders.MinRepeat;
            MaxRepeat = builders.MaxRepeat;
        }

        internal void CreateChildrenElements(IElementFactory elementFactory, IRule parent, IdentifierCollection ruleIds) {
            foreach (var item in Items) {
                // At rule level the rule itself is the enclosing rule, so children receive it for both.
                item.CreateElement(elementFactory, parent, parent, ruleIds);
            }
        }

        /// <summary>
        /// Inside an item, the direct parent and the enclosing rule differ, so both are passed
        /// down.
        /// </summary>
        internal void CreateChildrenElements(IElementFactory elementFactory, IItem parent, IRule rule, IdentifierCollection ruleIds) {
            foreach (var item in Items) {
                item.CreateElement(elementFactory, parent, rule, ruleIds);
            }
        }

        /// <summary>
        /// Estimates a count from the operator; an empty node yields 0.
        /// </summary>
        internal override int CalcCount(BuilderElements parent) {
            if (Items.Count == 0) {
                return 0;
            }
            var total = 0;
            switch (Operator) {
                case ItemOperator.Sequence: {
                    foreach (var builder in Items) {
                        total += builder.CalcCount(this);
                    }
                    break;
                }
                // The result is the larger of the child count and the biggest child result: three
                // children scoring 1 each give 3, while two children scoring 1 and 5 give 5.
                case ItemOperator.Choice: {
                    if (Items.Count > total) {
                        total = Items.Count;
                    }
                    foreach (var builder2 in Items) {
                        var count = builder2.CalcCount(this);
                        if (count > total) {
                            total = count;
                        }
                    }
                    break;
                }
                // Any other operator gives 3 for several children, or passes the single child's
                // result through.
                default: {
                    if (Items.Count > 1) {
                        return 3;
                    }
                    return Items[0].CalcCount(this);
                }
            }
            return total;
        }

        internal override string DebugSummary { get; }

        /// <summary>
        /// Only direct children are inspected; each call raises a positive number by one, so
        /// children numbered 2, 2, 0 and 5 produce key 3 with two members and key 6 with one.
        /// </summary>
        private void CollectOptimizationCandidates(SortedDictionary<int, Collection<BuilderElements>> dictionary) {
            foreach (var builder in Items) {
                if (builder is BuilderElements) {
                    var elements = (BuilderElements)builder;
                    var optimizationNumber = elements.OptimizationNumber;
                    if (optimizationNumber > 0) {
                        optimizationNumber++;
                        if (!dictionary.ContainsKey(optimizationNumber)) {
                            dictionary[optimizationNumber] = new Collection<BuilderElements>();
                        }
                        dictionary[optimizationNumber].Add(elements);
                        elements.OptimizationNumber = optimizationNumber;
                    }
                }
            }
        }

        /// <summary>
        /// The group list is copied because keys are removed at the end of each pass.
        /// </summary>
        private void ResolveOptimizationConflicts(SortedDictionary<int, Collection<BuilderElements>> dictionary) {
            foreach (var builders in new List<Collection<BuilderElements>>(dictionary.Values)) {
                if (builders.Count == 0) {
                    continue;
                }
                // The key is read before the loop, because the loop may set the last element's
                // number to 0.
                var key = builders[builders.Count - 1].OptimizationNumber;
                // Copied because Remove below can change this same collection while it is being
                // walked.
                foreach (var element in new List<BuilderElements>(builders)) {
                    int optimizationNumber;
                    if ((optimizationNumber = element.OptimizationNumber) <= 0) {
                        continue;
                    }
                    // A child loses its number when its key is gone or when it is not required
                    // exactly once (MinRepeat 0 or above 1).
                    if (!dictionary.ContainsKey(optimizationNumber) || element.MinRepeat == 0 || element.MinRepeat > 1) {
                        element.OptimizationNumber = 0;
                    }
                    else {
                        Collection<BuilderElements> others;
                        // The first claimant keeps its number and every other member of its group
                        // is cleared; a lone claimant is cleared. These removals also change the
                        // collections Optimize holds.
                        if (dictionary.TryGetValue(optimizationNumber, out others) && others.Remove(element) && others.Count > 0) {
                            foreach (var other in others) {
                                other.OptimizationNumber = 0;
                            }
                        }
                        else {
                            element.OptimizationNumber = 0;
                        }
                    }
                }
                // Drops the processed group so later passes do not see it again.
                dictionary.Remove(key);
            }
        }
    }
}
