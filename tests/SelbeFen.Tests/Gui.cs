/*
 * Lets tests drive the program's WinForms windows from the xUnit thread. One STA thread runs a
 * message loop for the whole run. Ejecutar and Invocar run work on it and rethrow its exceptions
 * on the caller, and Campo reads private fields by reflection. Responder and ResponderMensaje
 * queue answers that the thread's timer applies to modal windows and message boxes as they appear,
 * recording message texts in Mensajes. Parallel tests are switched off because they all share this
 * thread, these queues and the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using SelbeFen.Clases;
using SelbeFen.Formularios;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelbeFen.Tests
{
    // One GUI thread for the whole run; a timer on it answers the modal windows as they open.
    public static class Gui
    {
        /// <summary>
        /// Reaches private and static members as well as public ones, both for handler methods and
        /// for form fields.
        /// </summary>
        const BindingFlags Todo = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Hidden control whose handle routes Invoke calls to the GUI thread; created once, on
        /// first use.
        /// </summary>
        static Control invocador;
        /// <summary>
        /// First GUI-thread exception not yet reported; the next Ejecutar rethrows it and clears
        /// it.
        /// </summary>
        static Exception errorHilo;
        /// <summary>
        /// Pending answers by window type, matched in the order they were added and each used once.
        /// </summary>
        static List<Tuple<Type, Action<Form>>> respuestas = new List<Tuple<Type, Action<Form>>>();
        static Queue<DialogResult> respuestasMensaje = new Queue<DialogResult>();
        /// <summary>
        /// Modal windows already taken by Revisar, so an open window is not answered twice.
        /// </summary>
        static HashSet<Form> atendidos = new HashSet<Form>();
        public static List<string> Mensajes = new List<string>();

        static Control Invocador()
        {
            lock (atendidos)
            {
                // The lock makes concurrent first callers wait for one thread instead of starting
                // two.
                if (invocador != null) return invocador;
                Thread hilo = new Thread(() =>
                {
                    // With a handler attached, an exception escaping the loop is stored, keeping
                    // only the first, instead of WinForms showing its error dialog.
                    Application.ThreadException += (s, e) => errorHilo = errorHilo ?? e.Exception;
                    Control c = new Control();
                    // Creating the handle on this thread is what lets Invoke marshal calls here.
                    c.CreateControl();
                    invocador = c;
                    // Every 50 ms Revisar looks for new modal windows; a WinForms timer also ticks
                    // inside modal loops, since they pump this thread's messages.
                    new System.Windows.Forms.Timer { Interval = 50, Enabled = true }.Tick += (s, e) => Revisar();
                    Application.Run();
                }) { IsBackground = true };
                hilo.SetApartmentState(ApartmentState.STA);
                hilo.Start();
                while (invocador == null) Thread.Sleep(10);
                return invocador;
            }
        }

        public static void Ejecutar(Action accion)
        {
            Exception error = null;
            // Invoke blocks until the action has run on the GUI thread; its exception is caught
            // there and rethrown here with its stack kept.
            Invocador().Invoke((MethodInvoker)(() => { try { accion(); } catch (Exception e) { error = e; } }));
            // An error stored from a handler or an answer is reported even when the action itself
            // succeeded.
            error = error ?? errorHilo;
            errorHilo = null;
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void Responder<T>(Action<T> respuesta) where T : Form
        {
            // Wrapped to accept any Form and cast back to T, so Revisar can keep all answers in
            // one list.
            lock (respuestas) respuestas.Add(Tuple.Create(typeof(T), (Action<Form>)(f => respuesta((T)f))));
        }

        public static void ResponderMensaje(DialogResult r)
        {
            // Used one per message box in queue order; with none queued, Revisar picks Yes or OK.
            lock (respuestas) respuestasMensaje.Enqueue(r);
        }

        public static void Autorizar(string usuario, string contrasena)
        {
            Responder<frmAuntenticar>(f => Llenar(f, usuario, contrasena));
        }

        public static frmPuntoDeVenta Iniciar(string usuario)
        {
            string e = Environment.MachineName;
            // Points this machine's ticket and quote printers at fixed names through the
            // operacionesImpresoras action before the window loads.
            new Query().EjecutarAccion("operacionesImpresoras", new[] { "2", e, "impresoraTicket", "EPSON_TM-T20II" });
            new Query().EjecutarAccion("operacionesImpresoras", new[] { "2", e, "impresoraPresupuesto", "Reportes" });
            // The login window gets the user name as both user and password.
            Responder<frmAcceso>(f => Llenar(f, usuario, usuario));
            frmPuntoDeVenta ventana = null;
            Ejecutar(() =>
            {
                // A main window left by an earlier test would keep its timers running.
                foreach (Form f in Application.OpenForms.OfType<frmPuntoDeVenta>().ToList()) f.Dispose();
                ventana = new frmPuntoDeVenta();
                // Shown on the GUI thread; the frmAcceso login that opens is answered by Revisar.
                ventana.Show();
            });
            return ventana;
        }

        static void Llenar(Form f, string usuario, string contrasena)
        {
            Campo<TextBox>(f, "txtUsuario").Text = usuario;
            Campo<TextBox>(f, "txtContrasena").Text = contrasena;
            Campo<Button>(f, "btnAceptar").PerformClick();
        }

        public static object Invocar(object o, string metodo, params object[] args)
        {
            // Invocar(o, "x", null) passes a null params array, which becomes one null argument.
            args = args ?? new object[] { null };
            object r = null;
            // Takes the first method with that name and parameter count, static on a Type or on
            // the object's own class.
            MethodInfo m = (o as Type ?? o.GetType()).GetMethods(Todo).First(x => x.Name == metodo && x.GetParameters().Length == args.Length);
            Ejecutar(() =>
            {
                // Reflection wraps the handler's exception; the inner one is rethrown so tests see
                // the real error.
                try { r = m.Invoke(o is Type ? null : o, args); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            });
            return r;
        }

        public static T Campo<T>(object o, string campo)
        {
            // Reads a field of the object's runtime class, public or private; private fields
            // declared in a base class are not found.
            return (T)o.GetType().GetField(campo, Todo).GetValue(o);
        }

        public static void Limpiar()
        {
            // Clears answers, message answers and recorded messages under the same lock Revisar
            // takes.
            lock (respuestas) { respuestas.Clear(); respuestasMensaje.Clear(); Mensajes.Clear(); }
        }

        // Runs inside every modal loop of the GUI thread, so a nested window is answered too.
        static void Revisar()
        {
            // Closed or hidden windows are dropped, so a window shown again later is answered
            // again.
            atendidos.RemoveWhere(f => f.IsDisposed || !f.Visible);
            // atendidos.Add returns false for a window already taken, so each modal window is
            // handled once; ToList copies first because answers open and close forms.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && x.Visible && atendidos.Add(x)).ToList())
            {
                Action<Form> respuesta = null;
                lock (respuestas)
                    if (f.GetType().FullName == "System.Windows.Forms.MessageBox+MessageBoxForm")
                    {
                        Mensajes.Add(Campo<string>(f, "msgbox_text"));
                        string b = Campo<MessageBoxButtons>(f, "msgbox_buttons").ToString();
                        // Setting DialogResult closes the box: with a queued answer if there is
                        // one, otherwise with Yes for Yes-style buttons and OK for the rest.
                        f.DialogResult = respuestasMensaje.Count > 0 ? respuestasMensaje.Dequeue() : b.StartsWith("Yes") ? DialogResult.Yes : DialogResult.OK;
                        continue;
                    }
                    else
                    {
                        // The first answer whose type the window is an instance of is taken and
                        // removed, so each Responder call answers one window.
                        int i = respuestas.FindIndex(r => r.Item1.IsInstanceOfType(f));
                        if (i >= 0) { respuesta = respuestas[i].Item2; respuestas.RemoveAt(i); }
                    }
                // Run outside the tick: Mono doesn't fire a timer again while its tick runs.
                Invocador().BeginInvoke((MethodInvoker)(() =>
                {
                    // An answer that throws is stored for the next Ejecutar to rethrow.
                    try { respuesta?.Invoke(f); }
                    catch (Exception e) { errorHilo = errorHilo ?? e; }
                    // A window left open (no answer, or an answer that didn't close it) is cancelled.
                    if (!f.IsDisposed && f.Visible && f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.Cancel;
                }));
            }
        }
    }
}
