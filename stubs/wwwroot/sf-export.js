/* Stand-in for the maker's DataVizCommon export script: exports and prints the svg of a component. */
(function () {
    'use strict';

    function download(url, fileName) {
        var link = document.createElement('a');
        link.href = url;
        link.download = fileName;
        document.body.appendChild(link);
        link.click();
        document.body.removeChild(link);
    }

    function toBytes(dataUrl) {
        var binary = atob(dataUrl.substring(dataUrl.indexOf(',') + 1));
        var bytes = new Uint8Array(binary.length);
        for (var i = 0; i < binary.length; i++) {
            bytes[i] = binary.charCodeAt(i);
        }

        return bytes;
    }

    window.sfExport = {
        /* Exports the svg inside the element as SVG, PNG or JPEG; downloads it when asked and returns the image's bytes. */
        exportSvg: function (elementId, type, fileName, allowDownload) {
            var svg = document.getElementById(elementId).querySelector('svg');
            var bounds = svg.getBoundingClientRect();
            var clone = svg.cloneNode(true);
            clone.setAttribute('xmlns', 'http://www.w3.org/2000/svg');
            clone.setAttribute('width', bounds.width);
            clone.setAttribute('height', bounds.height);
            var svgUrl = 'data:image/svg+xml;charset=utf-8,' + encodeURIComponent(new XMLSerializer().serializeToString(clone));
            if (type === 'SVG') {
                if (allowDownload) {
                    download(svgUrl, fileName + '.svg');
                }

                return;
            }

            return new Promise(function (resolve, reject) {
                var image = new Image();
                image.onload = function () {
                    var canvas = document.createElement('canvas');
                    canvas.width = bounds.width;
                    canvas.height = bounds.height;
                    var context = canvas.getContext('2d');
                    context.fillStyle = '#ffffff';
                    context.fillRect(0, 0, canvas.width, canvas.height);
                    context.drawImage(image, 0, 0);
                    var url = canvas.toDataURL(type === 'JPEG' ? 'image/jpeg' : 'image/png');
                    if (allowDownload) {
                        download(url, fileName + (type === 'JPEG' ? '.jpeg' : '.png'));
                    }

                    resolve(toBytes(url));
                };
                image.onerror = reject;
                image.src = svgUrl;
            });
        },

        /* Downloads a file streamed from .NET. */
        download: async function (streamReference, fileName) {
            var url = URL.createObjectURL(new Blob([await streamReference.arrayBuffer()]));
            download(url, fileName);
            URL.revokeObjectURL(url);
        },

        /* Opens the browser's print of the element. */
        print: function (element) {
            var frame = document.createElement('iframe');
            frame.style.cssText = 'position:fixed;width:0;height:0;border:0;';
            document.body.appendChild(frame);
            frame.contentDocument.open();
            frame.contentDocument.write('<!DOCTYPE html><html><body>' + element.outerHTML + '</body></html>');
            frame.contentDocument.close();
            frame.contentWindow.focus();
            frame.contentWindow.print();
            setTimeout(function () { document.body.removeChild(frame); }, 1000);
        }
    };
})();
