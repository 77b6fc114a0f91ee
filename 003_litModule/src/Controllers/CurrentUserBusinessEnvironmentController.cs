/*
 * Supplies the current user's business environment to non-persistent object spaces and lets each
 * of them also reach OurEmployee objects. While the controller is active on the main window, every
 * object space the application creates passes through Application_ObjectSpaceCreated.
 * Non-persistent ones get a key-lookup handler and, unless one of their additional spaces already
 * knows OurEmployee, a new OurEmployee space attached. Key lookups for
 * CurrentUserBusinessEnvironment then return the module-level shared instance for key 1 and a
 * fresh object for any other key.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using lit.Module.BusinessObjects;

namespace lit.Module.Controllers {
    public class CurrentUserBusinessEnvironmentController : WindowController {
        private IObjectSpace additionalObjectSpace;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs for each object space the application creates while subscribed; persistent spaces
        /// make the as-cast yield null and are left untouched.
        /// </summary>
        private void Application_ObjectSpaceCreated(object sender, ObjectSpaceCreatedEventArgs e) {
            NonPersistentObjectSpace nonPersistentObjectSpace = e.ObjectSpace as NonPersistentObjectSpace;
            if (nonPersistentObjectSpace != null) {
                nonPersistentObjectSpace.ObjectByKeyGetting += nonPersistentObjectSpace_ObjectByKeyGetting;
                bool doesEmployeeObjectSpaceExist = false;
                // Scanning the existing additional spaces first means at most one OurEmployee
                // space is added by this handler per non-persistent space.
                foreach (IObjectSpace objectSpace in nonPersistentObjectSpace.AdditionalObjectSpaces) {
                    if (objectSpace.IsKnownType(typeof(OurEmployee))) {
                        doesEmployeeObjectSpaceExist = true;
                        break;
                    }
                }
                if (!doesEmployeeObjectSpaceExist) {
                    IObjectSpace employeeObjectSpace = Application.CreateObjectSpace(typeof(OurEmployee));
                    nonPersistentObjectSpace.AdditionalObjectSpaces.Add(employeeObjectSpace);
                    // Hands ownership of the attached space to the non-persistent space, which
                    // disposes it together with itself.
                    nonPersistentObjectSpace.AutoDisposeAdditionalObjectSpaces = true;
                }
            }
        }
        private void nonPersistentObjectSpace_ObjectByKeyGetting(object sender, ObjectByKeyGettingEventArgs e) {
            // True when the requested type is CurrentUserBusinessEnvironment or one of its base
            // types, e.g. a lookup for object also lands here.
            if (e.ObjectType.IsAssignableFrom(typeof(CurrentUserBusinessEnvironment))) {
                CurrentUserBusinessEnvironment buse;
                // The key must be a boxed int, otherwise the cast throws InvalidCastException; key
                // 1 maps to the shared module object, while e.g. key 2 gets a new, unrelated
                // instance.
                if ((int)e.Key == 1) {
                    buse = litModule.CurrentUserBusinessEnvironmentObject;
                }
                else {
                    buse = new CurrentUserBusinessEnvironment();
                }
                e.Object = buse;
            }
        }
        protected override void OnActivated() {
            base.OnActivated();
            // Paired with the removal in OnDeactivated; delegates compare by target and method, so
            // the new delegate there removes this one.
            Application.ObjectSpaceCreated += new EventHandler<ObjectSpaceCreatedEventArgs>(Application_ObjectSpaceCreated);
            additionalObjectSpace = Application.CreateObjectSpace(typeof(OurEmployee));
        }

        protected override void OnDeactivated() {
            base.OnDeactivated();
            Application.ObjectSpaceCreated -= new EventHandler<ObjectSpaceCreatedEventArgs>(Application_ObjectSpaceCreated);
        }
        public CurrentUserBusinessEnvironmentController() {
            // Limits activation to the main window, so the subscription exists once per main
            // window rather than per view.
            TargetWindowType = WindowType.Main;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
    }
}
